/*
 * Carries a RadarModel with an event; RadarService reads it when the radar is initialized.
 */
namespace MelriFen.Core.Services.Business.Radar;

using System;
using MelriFen.Api.Models;

public class RadarEventArgs : EventArgs
{
    public RadarEventArgs(RadarModel model)
    {
        this.Model = model;
    }

    public RadarModel Model { get; }
}
