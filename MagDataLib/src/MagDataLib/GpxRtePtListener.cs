/*
 * Collects a route point's coordinates by walking each attribute with a fresh attribute listener,
 * so flags from one attribute never carry into the next.
 */
using com.pritarix.parsers;
using Antlr4.Runtime.Misc;
using static com.pritarix.parsers.GpxParser;
using Antlr4.Runtime.Tree;

namespace MagDataLib
{
    public class GpxRtePtListener : GpxParserBaseListener
    {
        double longitude = 0.0;
        double latitude = 0.0;

        public double Longitude { get => longitude; set => longitude = value; }
        public double Latitude { get => latitude; set => latitude = value; }

        public override void EnterAttribute([NotNull] AttributeContext context)
        {
            GpxRtePtAttributeListener listener = new GpxRtePtAttributeListener();
            ParseTreeWalker w = new ParseTreeWalker();
            w.Walk(listener, context);
            // Attributes other than lat and lon leave both values unchanged, so a missing
            // coordinate stays at 0.0.
            if (listener.IsLat)
            {
                Latitude = listener.DValue;
            } else if (listener.IsLon)
            {
                Longitude = listener.DValue;
            }
        }
    }
}
