// Entry of the MelriFen backend stand-in (see BackendApp.cs).
MelriFen.Backend.BackendApp.Build(args).Run();
