namespace MelriFen.Core.Models
{
    /// <summary>
    /// A country offered in the phone code and address pickers: ISO code, English and native
    /// names, dialling prefix and flag icon.
    /// </summary>
    public class CountryModel
    {
        public CountryModel(string code, string name, string native, string phone, string icon)
        {
            Code = code;
            Name = name;
            Native = native;
            Phone = phone;
            Icon = icon;
        }

        public string Code { get; }

        public string Name { get; }

        public string Native { get; }

        public string Phone { get; }

        public string Icon { get; }
    }
}
