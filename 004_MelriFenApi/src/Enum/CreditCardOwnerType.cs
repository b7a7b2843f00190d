/*
 * Card owners: Personal 0 and Business 1, with Company an alias of Business.
 */
namespace MelriFen.Api.Enum
{
    public enum CreditCardOwnerType
    {
        Personal,
        Business,
        Company = Business,
    }
}
