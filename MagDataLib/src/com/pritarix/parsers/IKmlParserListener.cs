using System;

using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;
using IToken = Antlr4.Runtime.IToken;

namespace com.pritarix.parsers
{

using Antlr4.Runtime.Misc;

/// <summary>
/// This interface defines a complete listener for a parse tree produced by
/// <see cref="KmlParser"/>.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
[CLSCompliant(false)]
public interface IKmlParserListener : IParseTreeListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.document"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDocument([NotNull] KmlParser.DocumentContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.document"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDocument([NotNull] KmlParser.DocumentContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.prolog"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterProlog([NotNull] KmlParser.PrologContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.prolog"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitProlog([NotNull] KmlParser.PrologContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.content"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterContent([NotNull] KmlParser.ContentContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.content"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitContent([NotNull] KmlParser.ContentContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.documentElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDocumentElement([NotNull] KmlParser.DocumentElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.documentElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDocumentElement([NotNull] KmlParser.DocumentElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.placemarkElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterPlacemarkElement([NotNull] KmlParser.PlacemarkElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.placemarkElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitPlacemarkElement([NotNull] KmlParser.PlacemarkElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.lineStringElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLineStringElement([NotNull] KmlParser.LineStringElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.lineStringElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLineStringElement([NotNull] KmlParser.LineStringElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.coordinatesElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterCoordinatesElement([NotNull] KmlParser.CoordinatesElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.coordinatesElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitCoordinatesElement([NotNull] KmlParser.CoordinatesElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.coordinatesLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterCoordinatesLine([NotNull] KmlParser.CoordinatesLineContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.coordinatesLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitCoordinatesLine([NotNull] KmlParser.CoordinatesLineContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.element"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterElement([NotNull] KmlParser.ElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.element"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitElement([NotNull] KmlParser.ElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.reference"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterReference([NotNull] KmlParser.ReferenceContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.reference"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitReference([NotNull] KmlParser.ReferenceContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.attribute"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAttribute([NotNull] KmlParser.AttributeContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.attribute"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAttribute([NotNull] KmlParser.AttributeContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.nameParsed"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNameParsed([NotNull] KmlParser.NameParsedContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.nameParsed"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNameParsed([NotNull] KmlParser.NameParsedContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.stringParsed"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterStringParsed([NotNull] KmlParser.StringParsedContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.stringParsed"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitStringParsed([NotNull] KmlParser.StringParsedContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.chardata"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterChardata([NotNull] KmlParser.ChardataContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.chardata"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitChardata([NotNull] KmlParser.ChardataContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="KmlParser.misc"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterMisc([NotNull] KmlParser.MiscContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="KmlParser.misc"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitMisc([NotNull] KmlParser.MiscContext context);
}
} // namespace com.pritarix.parsers
