/*
 * Describes one parking zone for a map: visibility flags and geometries for its pins and polygons,
 * service and zone types, display colors, country fields and optional prices. No member carries
 * JsonProperty, and the two Geometry properties are read and written through GeoJsonConverter.
 * Equality through IEquatable compares Id alone.
 */
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.JsonConverter;
using GeoLibrary.Model;
using System;

namespace MelriFen.Api.Dto
{
    public class ParkingZoneDto: IEquatable<ParkingZoneDto>
    {

        #region Properties

        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private bool isDefault;

        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }
        private bool pinsVisible;

        public bool PinsVisible
        {
            get { return pinsVisible; }
            set { pinsVisible = value; }
        }
        /// <summary>
        /// PinsVisible and PolygonsVisible are flags kept apart from these geometries; nothing here
        /// ties a flag to whether its geometry is null.
        /// </summary>
        private Geometry pinPositions;

        [Newtonsoft.Json.JsonConverter(typeof(GeoJsonConverter))]
        public Geometry PinPositions
        {
            get { return pinPositions; }
            set { pinPositions = value; }
        }
        private bool polygonsVisible;

        public bool PolygonsVisible
        {
            get { return polygonsVisible; }
            set { polygonsVisible = value; }
        }
        private Geometry geographyPolygons;

        [Newtonsoft.Json.JsonConverter(typeof(GeoJsonConverter))]
        public Geometry GeographyPolygons
        {
            get { return geographyPolygons; }
            set { geographyPolygons = value; }
        }

        /// <summary>
        /// Array of service types; it stays null when none are supplied, since no default is
        /// assigned.
        /// </summary>
        private ParkingZoneServiceType[] serviceTypes;
        public ParkingZoneServiceType[] ServiceTypes
        {
            get { return serviceTypes; }
            set { serviceTypes = value; }
        }
        private ParkingZoneType zoneType;

        public ParkingZoneType ZoneType
        {
            get { return zoneType; }
            set { zoneType = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string zoneColor;

        public string ZoneColor
        {
            get { return zoneColor; }
            set { zoneColor = value; }
        }
        private string borderColor;

        public string BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        /// <summary>
        /// Nullable enum that starts as null, so an unset country is told apart from every
        /// CountryName member.
        /// </summary>
        private CountryName? country = null;

        public CountryName? Country
        {
            get { return country; }
            set { country = value; }
        }
        private CountryName? originCountry = null;

        public CountryName? OriginCountry
        {
            get { return originCountry; }
            set { originCountry = value; }
        }
        /// <summary>
        /// Nullable so that having no price is kept apart from a price of 0.
        /// </summary>
        private decimal? parkingPrice = null;

        public decimal? ParkingPrice
        {
            get { return parkingPrice; }
            set { parkingPrice = value; }
        }
        private decimal? tripStartingPrice = null;

        public decimal? TripStartingPrice
        {
            get { return tripStartingPrice; }
            set { tripStartingPrice = value; }
        }

        /// <summary>
        /// Returns true only when both zones have the same Id and ignores every other property, so
        /// two zones with Id 7 but different names compare equal, and a null argument gives false.
        /// The null test is a reference comparison because the class defines no == operator.
        /// </summary>
        public bool Equals(ParkingZoneDto other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return Id == other.Id;
            }
        }

        #endregion
    }
}
