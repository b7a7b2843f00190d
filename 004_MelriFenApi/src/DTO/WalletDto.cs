using System.Collections.Generic;

namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// Result of starting a wallet deposit through an external payment page.
    /// </summary>
    public class WalletDepositResultDto
    {
        /// <summary>
        /// Link to third-party payment system
        /// </summary>
        [JsonProperty]
        public string PaymentLink { get; set; }
        /// <summary>
        /// UID/identifier of transaction in third-party payment system
        /// </summary>
        [JsonProperty]
        public string PaymentReference { get; set; }
    }

    /// <summary>
    /// Wallet state with balance and selectable deposit amounts.
    /// </summary>
    public class WalletDto
    {
        /// <summary>
        /// Are there any pending wallet transactions running by the user
        /// </summary>
        [JsonProperty]
        public bool HasPendingPayments { get; set; }
        /// <summary>
        /// Actual money amount currently in wallet
        /// </summary>
        [JsonProperty]
        public double CurrentAmount { get; set; }
        /// <summary>
        /// Possible deposit amounts (in case if system always gives some options)
        /// </summary>
        [JsonProperty]
        public List<DepositOffer> DepositOffers { get; set; }
    }

    /// <summary>
    /// One deposit choice; the Id identifies it to the backend.
    /// </summary>
    public class DepositOffer
    {
        [JsonProperty("Id")]
        public int Id { get; set; }
        [JsonProperty("Amount")]
        public double Amount { get; set; }
        /// <summary>
        /// Null when the offer has no discount.
        /// </summary>
        [JsonProperty("DiscountAmount")]
        public double? DiscountAmount { get; set; }
    }

    /// <summary>
    /// Balance only, without offers or pending state.
    /// </summary>
    public class CurrentWalletAmountDto
    {
        /// <summary>
        /// Current money amount in wallet
        /// </summary>
        [JsonProperty]
        public double CurrentWalletAmount { get; set; }
    }
}
