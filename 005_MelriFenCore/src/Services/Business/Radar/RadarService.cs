/*
 * Tracks the current radar model. It changes through API calls that create or delete a radar, and
 * through events from the SignalR radar handler, which Initialize subscribes to. Every change goes
 * through SetRadarModel, which stores the model, derives IsRadarActive from it, and publishes
 * RadarModelChangedMessage on the main thread.
 */
namespace MelriFen.Core.Services.Business.Radar;

using System;
using System.Threading.Tasks;
using Api.Interfaces;
using Api.Models;
using MelriFen.Api.Dto;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.WebSockets.Handlers;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Plugin.Messenger;

public class RadarService : IRadarService
{
    private readonly RadarSignalRMessageHandler _radarSignalRMessageHandler;
    private readonly IRadarApi _radarApi;
    private readonly IMvxMessenger _messenger;

    public RadarModel RadarModel { get; private set; }

    public bool IsRadarInitialized { get; private set; }

    public bool IsRadarActive { get; private set; }

    public RadarService(IRadarApi radarApi, RadarSignalRMessageHandler radarSignalRMessageHandler,
        IMvxMessenger messenger)
    {
        _radarSignalRMessageHandler = radarSignalRMessageHandler;
        _radarApi = radarApi;
        _messenger = messenger;
    }

    /// <summary>
    /// Call once; each call attaches another set of handlers to the SignalR handler's events.
    /// </summary>
    public void Initialize()
    {
        _radarSignalRMessageHandler.RadarInit += OnRadarInit;
        _radarSignalRMessageHandler.RadarStopped += OnRadarStopped;
        _radarSignalRMessageHandler.RadarAutoReserved += OnRadarAutoReserved;
    }

    public async Task<ApiResponse> SetRadarAsync(RadarModel radarModel)
    {
        var apiResponse = await _radarApi.CreateRadarAsync(radarModel);

        if (apiResponse.Success)
        {
            SetRadarModel(apiResponse.Result);
        }

        return apiResponse;
    }
    
    public async Task<ApiResponse> CreateRadarForBelongingsAsync(RadarForgotBelongingsDto radarForgotBelongingsDto)
    {
        var apiResponse = await _radarApi.CreateRadarForBelongingsAsync(radarForgotBelongingsDto);

        if (apiResponse.Success)
        {
            SetRadarModel(apiResponse.Result);
        }

        return apiResponse;
    }

    public async Task<ApiResponse> DeleteRadarAsync()
    {
        if (RadarModel is null)
        {
            // With no current radar there is nothing to delete, so the method returns null rather
            // than a response, and callers must allow for that.
            return null;
        }

        var apiResponse = await _radarApi.DeleteRadarAsync(RadarModel.Id);

        if (apiResponse.Success)
        {
            SetRadarModel(null);
        }

        return apiResponse;
    }

    private void OnRadarInit(object sender, EventArgs e)
    {
        // Nothing in this class clears IsRadarInitialized once it is set. If the args are not
        // RadarEventArgs, the model becomes null and the radar reads as inactive.
        IsRadarInitialized = true;
        var radarEventArg = e as RadarEventArgs;

        SetRadarModel(radarEventArg?.Model);
    }

    private void OnRadarAutoReserved(object sender, EventArgs e)
    {
        // Clears the radar as a stop does, but flags the message as auto-reserved, so listeners
        // can tell the two cases apart.
        SetRadarModel(null, true);
    }

    private void OnRadarStopped(object sender, EventArgs e)
    {
        SetRadarModel(null);
    }

    private void SetRadarModel(RadarModel radarModel, bool isAutoReserved = false)
    {
        RadarModel = radarModel;
        IsRadarActive = RadarModel is not null;

        // Publishing is queued on the main thread, so subscribers run there, after this method has
        // returned.
        MainThread.BeginInvokeOnMainThread(() => _messenger.Publish(new RadarModelChangedMessage(this, isAutoReserved)));
    }
}
