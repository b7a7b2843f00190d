namespace MelriFen.Api.Enum
{
    /// <summary>
    /// Values of AssetReservationRequestDataDto.ReservationType, which is sent as a plain int.
    /// </summary>
    public static class ReservationType
    {
        public const int Common = 0;
        public const int DynamicParking = 1;
    }
}
