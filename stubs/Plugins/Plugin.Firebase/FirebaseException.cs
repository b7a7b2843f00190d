// Stand-in for Plugin.Firebase.Core.Exceptions.FirebaseException, the error a Firebase call fails with.
using System;

namespace Plugin.Firebase.Core.Exceptions
{
    public class FirebaseException : Exception
    {
    }
}
