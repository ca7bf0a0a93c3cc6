/*
 * Flags a walked subtree as Cartesian when the text of any content node contains the marker
 * string, and the flag never goes back to false.
 */
using com.pritarix.parsers;
using System;
using Antlr4.Runtime.Misc;
using static com.pritarix.parsers.GpxParser;

namespace MagDataLib
{
    public class GpxExtensionListener : GpxParserBaseListener
    {
        public bool mIsCartesian = false;
        public override void EnterContent([NotNull] ContentContext context)
        {
            var text = context.GetText();
            if (text.Contains("Cartesian (X/Y)"))
                mIsCartesian = true;
        }
    }
}
