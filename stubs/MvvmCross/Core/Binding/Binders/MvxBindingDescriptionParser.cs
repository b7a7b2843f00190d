// Stand-in for MvvmCross (package MvvmCross): reads MvxBind text into binding descriptions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings;
using MvvmCross.Converters;
using MvvmCross.Logging;

namespace MvvmCross.Binding.Binders
{
    /// <summary>
    /// Descriptions are separated by ';'. Each is "Target Source[, Key=Value]...", where Source is
    /// a dotted path (empty or "." for the data context) or a converter call "Name(Path[, Parameter])",
    /// and the keys are Converter, ConverterParameter, CommandParameter, FallbackValue and Mode.
    /// Values are 'quoted' or "quoted" strings, numbers, true, false, null, or bare words.
    /// Examples: "Text Name; Click SaveCommand", "Visibility Visibility(IsBusy)",
    /// "Text Price, Converter=Decimal, ConverterParameter='0.00'".
    /// </summary>
    public class MvxBindingDescriptionParser
    {
        private readonly IMvxValueConverterLookup _converters;

        public MvxBindingDescriptionParser(IMvxValueConverterLookup converters)
        {
            _converters = converters;
        }

        public IEnumerable<MvxBindingDescription> Parse(string text)
        {
            var descriptions = new List<MvxBindingDescription>();
            if (string.IsNullOrWhiteSpace(text))
                return descriptions;

            foreach (var part in SplitTopLevel(text, ';'))
            {
                if (!string.IsNullOrWhiteSpace(part))
                    descriptions.Add(ParseSingle(part.Trim()));
            }
            return descriptions;
        }

        private MvxBindingDescription ParseSingle(string text)
        {
            var description = new MvxBindingDescription { SourcePath = string.Empty };
            var space = 0;
            while (space < text.Length && !char.IsWhiteSpace(text[space]))
                space++;
            description.TargetName = text.Substring(0, space);

            var clauses = SplitTopLevel(text.Substring(space), ',');
            for (var i = 0; i < clauses.Count; i++)
            {
                var clause = clauses[i].Trim();
                if (clause.Length == 0)
                    continue;

                var equals = IndexOfTopLevel(clause, '=');
                if (i == 0 && equals < 0)
                {
                    ParseSource(clause, description);
                    continue;
                }
                if (equals < 0)
                    throw new FormatException($"Cannot read \"{clause}\" in binding \"{text}\"");

                var key = clause.Substring(0, equals).Trim();
                var value = clause.Substring(equals + 1).Trim();
                switch (key)
                {
                    case "Converter":
                        description.Converter = FindConverter(value);
                        break;
                    case "ConverterParameter":
                        description.ConverterParameter = Literal(value);
                        break;
                    case "CommandParameter":
                        description.Converter = new MvxCommandParameterValueConverter();
                        description.ConverterParameter = Literal(value);
                        break;
                    case "FallbackValue":
                        description.FallbackValue = Literal(value);
                        break;
                    case "Mode":
                        description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value, true);
                        break;
                    default:
                        throw new FormatException($"Unknown key {key} in binding \"{text}\"");
                }
            }
            return description;
        }

        /// <summary>
        /// This stub reads only a path or one converter call, while MvvmCross's Tibet syntax also
        /// takes literals and operator expressions such as Name + ' ' + Surname as the source.
        /// </summary>
        private void ParseSource(string source, MvxBindingDescription description)
        {
            var open = source.IndexOf('(');
            if (open < 0 || !source.EndsWith(")", StringComparison.Ordinal))
            {
                description.SourcePath = source == "." ? string.Empty : source;
                return;
            }

            description.Converter = FindConverter(source.Substring(0, open).Trim());
            var arguments = SplitTopLevel(source.Substring(open + 1, source.Length - open - 2), ',');
            var path = arguments.Count > 0 ? arguments[0].Trim() : string.Empty;
            description.SourcePath = path == "." ? string.Empty : path;
            if (arguments.Count > 1)
                description.ConverterParameter = Literal(arguments[1].Trim());
        }

        private IMvxValueConverter FindConverter(string name)
        {
            var converter = _converters.Find(name);
            if (converter == null)
                MvxLog.Warn($"No value converter named {name}");
            return converter;
        }

        private static object Literal(string value)
        {
            if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0])
                return value.Substring(1, value.Length - 2);
            if (value == "null")
                return null;
            if (bool.TryParse(value, out var flag))
                return flag;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var whole))
                return whole >= int.MinValue && whole <= int.MaxValue ? (object)(int)whole : whole;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                return number;
            return value;
        }

        /// <summary>
        /// Splits at the separator where it stands outside quotes and brackets.
        /// </summary>
        private static List<string> SplitTopLevel(string text, char separator)
        {
            var parts = new List<string>();
            var current = new StringBuilder();
            var depth = 0;
            char quote = '\0';
            foreach (var c in text)
            {
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '"')
                {
                    quote = c;
                }
                else if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    depth--;
                }
                else if (c == separator && depth == 0)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            parts.Add(current.ToString());
            return parts;
        }

        private static int IndexOfTopLevel(string text, char wanted)
        {
            var parts = SplitTopLevel(text, wanted);
            return parts.Count > 1 ? parts[0].Length : -1;
        }
    }
}
