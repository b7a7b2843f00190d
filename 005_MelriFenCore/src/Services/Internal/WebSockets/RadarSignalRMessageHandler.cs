/*
 * Turns radar-related SignalR message types into events for subscribers. A RadarInit payload is
 * parsed as JSON into a RadarModel before its event is raised. Handle returns true for every radar
 * type it consumes, which stops the client's handler chain. For country changes and unknown types
 * it returns false, so later handlers still get the message.
 */
using System;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Utils;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace MelriFen.Core.Services.Internal.WebSockets {
    public class RadarSignalRMessageHandler : ISignalRMessageHandler {
        /// <summary>
        /// Carries a RadarEventArgs holding a model or null after a RadarInit message, and plain
        /// EventArgs.Empty after a country change.
        /// </summary>
        public EventHandler<EventArgs> RadarInit { get; set; }
        public EventHandler RadarAutoReserved { get; set; }
        public EventHandler RadarStopped { get; set; }

        public bool Handle(SignalRMessageType type, string message) {
            
            switch (type) {
                case SignalRMessageType.CountryChanged:
                    // Returning false lets other handlers also react to the country change.
                    Refresh();
                    return false;
                case SignalRMessageType.RadarInit:
                    Refresh(message);
                    return true;
                case SignalRMessageType.PreparePincodeAutoReservationProductWhenHaveReservation:
                    PreparePincodeAutoReservationProductWhenHaveReservation();
                    return true;
                case SignalRMessageType.CansorUnlockProduct:
                    CansorUnlockProduct();
                    return true;
                case SignalRMessageType.DoNoLockIfDoorsAreAlreadyLocked:
                    DoNoLockIfDoorsAreAlreadyLocked();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Raises RadarInit with EventArgs.Empty rather than RadarEventArgs, so subscribers must
        /// handle both argument types.
        /// </summary>
        private void Refresh()
        {
            RadarInit?.Invoke(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Every path raises RadarInit exactly once, with the model only when it deserialises and
        /// both coordinates exceed 1e-9.
        /// </summary>
        private void Refresh(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                RadarInit?.Invoke(this, new RadarEventArgs(null));
                Logger.Info("RadarInit empty msg");
                return;
            }
            try
            {
                var model = JsonConvert.DeserializeObject<RadarModel>(message);
                // A latitude of 0 or -33.9 fails this check, so those messages end with a
                // null-model event.
                if (model != null && model.Longitude > 1e-9 && model.Latitude > 1e-9)
                {
                    RadarInit?.Invoke(this, new RadarEventArgs(model));
                    Logger.Info("RadarInit: " + message);
                    return;
                }
                else
                {
                    Logger.Error("RadarInit wrong coord: " + message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("RadarInit incorrect msg: " + message + "err:" + ex.Message);
            }
            // Reached after bad coordinates or a parse exception, so subscribers still learn that
            // the init produced no usable model.
            RadarInit?.Invoke(this, new RadarEventArgs(null));
        }

        /// <summary>
        /// Only logs, but Handle still returns true for this type, so no later handler receives it.
        /// </summary>
        private void PreparePincodeAutoReservationProductWhenHaveReservation()
        {
            Logger.Info("Don`t prepare when reserved");
        }
        private void CansorUnlockProduct()
        {
            RadarAutoReserved?.Invoke(this, EventArgs.Empty);
            Logger.Info("CansorUnlockProduct invoked");
        }
        private void DoNoLockIfDoorsAreAlreadyLocked()
        {
            RadarStopped?.Invoke(this, EventArgs.Empty);
            Logger.Info("DoNoLockIfDoorsAreAlreadyLocked invoked");
        }
    }
}
