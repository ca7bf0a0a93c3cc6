using System;

using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;
using IToken = Antlr4.Runtime.IToken;

namespace com.pritarix.parsers
{

using Antlr4.Runtime.Misc;

/// <summary>
/// This interface defines a complete listener for a parse tree produced by
/// <see cref="GpxParser"/>.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
[CLSCompliant(false)]
public interface IGpxParserListener : IParseTreeListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.document"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDocument([NotNull] GpxParser.DocumentContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.document"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDocument([NotNull] GpxParser.DocumentContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.prolog"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterProlog([NotNull] GpxParser.PrologContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.prolog"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitProlog([NotNull] GpxParser.PrologContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.content"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterContent([NotNull] GpxParser.ContentContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.content"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitContent([NotNull] GpxParser.ContentContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.rtePtElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRtePtElement([NotNull] GpxParser.RtePtElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.rtePtElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRtePtElement([NotNull] GpxParser.RtePtElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.rteElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRteElement([NotNull] GpxParser.RteElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.rteElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRteElement([NotNull] GpxParser.RteElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.extensionsElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterExtensionsElement([NotNull] GpxParser.ExtensionsElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.extensionsElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitExtensionsElement([NotNull] GpxParser.ExtensionsElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.classElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterClassElement([NotNull] GpxParser.ClassElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.classElement"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitClassElement([NotNull] GpxParser.ClassElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.element"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterElement([NotNull] GpxParser.ElementContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.element"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitElement([NotNull] GpxParser.ElementContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.rteContent"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRteContent([NotNull] GpxParser.RteContentContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.rteContent"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRteContent([NotNull] GpxParser.RteContentContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.reference"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterReference([NotNull] GpxParser.ReferenceContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.reference"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitReference([NotNull] GpxParser.ReferenceContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.attribute"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAttribute([NotNull] GpxParser.AttributeContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.attribute"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAttribute([NotNull] GpxParser.AttributeContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.nameParsed"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNameParsed([NotNull] GpxParser.NameParsedContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.nameParsed"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNameParsed([NotNull] GpxParser.NameParsedContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.stringParsed"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterStringParsed([NotNull] GpxParser.StringParsedContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.stringParsed"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitStringParsed([NotNull] GpxParser.StringParsedContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.chardata"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterChardata([NotNull] GpxParser.ChardataContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.chardata"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitChardata([NotNull] GpxParser.ChardataContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="GpxParser.misc"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterMisc([NotNull] GpxParser.MiscContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="GpxParser.misc"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitMisc([NotNull] GpxParser.MiscContext context);
}
} // namespace com.pritarix.parsers
