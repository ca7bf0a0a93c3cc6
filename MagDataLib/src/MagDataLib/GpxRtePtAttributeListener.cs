/*
 * Reads one attribute subtree. The name node says whether the attribute is lat or lon, and the
 * string node then supplies the value, so the name must be entered before the string.
 */
using com.pritarix.parsers;
using System;
using Antlr4.Runtime.Misc;
using static com.pritarix.parsers.GpxParser;
using System.Globalization;

namespace MagDataLib
{
    public class GpxRtePtAttributeListener : GpxParserBaseListener
    {
        bool isLat = false;
        bool isLon = false;
        double dValue = 0.0;

        public bool IsLat { get => isLat; set => isLat = value; }
        public bool IsLon { get => isLon; set => isLon = value; }
        public double DValue { get => dValue; set => dValue = value; }

        public override void EnterNameParsed([NotNull] NameParsedContext context)
        {
            if(context.GetText().Equals("lat"))
            {
                IsLat = true;
            } else if (context.GetText().Equals("lon"))
            {
                IsLon = true;
            }
        }
        public override void EnterStringParsed([NotNull] StringParsedContext context)
        {
            var t = context.GetText();
            if (IsLat)
            {
                // Drops the first and last characters and parses with the invariant culture, so
                // "47.25" with its enclosing characters gives 47.25 on any locale. Non-numeric
                // text throws FormatException, and text shorter than two characters throws from
                // Substring.
                DValue = double.Parse(t.Substring(1, t.Length - 2), CultureInfo.InvariantCulture);
            } else if (IsLon)
            {
                DValue = double.Parse(t.Substring(1, t.Length - 2), CultureInfo.InvariantCulture);
            }
        }
    }
}
