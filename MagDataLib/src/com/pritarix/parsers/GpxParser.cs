namespace com.pritarix.parsers {
using System;
using System.IO;
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using DFA = Antlr4.Runtime.Dfa.DFA;
using Antlr4.Runtime.Sharpen;

using System.CodeDom.Compiler;
using System.Collections;
using Antlr4.Runtime.Tree;
using DictionaryEntry = System.Tuple<object, object>;
using Stack = System.Collections.Generic.List<object>;
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
[System.CLSCompliant(false)]
public class GpxParser : Parser {
	protected static DFA[] decisionToDFA;
	protected static PredictionContextCache sharedContextCache = new PredictionContextCache();
	public const int
		COMMENT=1, CDATA=2, DTD=3, EntityRef=4, CharRef=5, SEA_WS=6, OPEN=7, 
		XMLDeclOpen=8, TEXT=9, CLOSE=10, SPECIAL_CLOSE=11, SLASH_CLOSE=12, SLASH=13, 
		EQUALS=14, STRING=15, RteName=16, RtePtName=17, ExtensionsName=18, ClassName=19, 
		Name=20, S=21, PI=22;
	public const int
		RULE_document = 0, RULE_prolog = 1, RULE_content = 2, RULE_rtePtElement = 3, 
		RULE_rteElement = 4, RULE_extensionsElement = 5, RULE_classElement = 6, 
		RULE_element = 7, RULE_rteContent = 8, RULE_reference = 9, RULE_attribute = 10, 
		RULE_nameParsed = 11, RULE_stringParsed = 12, RULE_chardata = 13, RULE_misc = 14;
	public static readonly string[] ruleNames = {
		"document", "prolog", "content", "rtePtElement", "rteElement", "extensionsElement", 
		"classElement", "element", "rteContent", "reference", "attribute", "nameParsed", 
		"stringParsed", "chardata", "misc"
	};

	private static readonly string[] _LiteralNames = {
		null, null, null, null, null, null, null, "'<'", null, null, "'>'", null, 
		"'/>'", "'/'", "'='", null, "'rte'", "'rtept'", "'extensions'", "'class'"
	};
	private static readonly string[] _SymbolicNames = {
		null, "COMMENT", "CDATA", "DTD", "EntityRef", "CharRef", "SEA_WS", "OPEN", 
		"XMLDeclOpen", "TEXT", "CLOSE", "SPECIAL_CLOSE", "SLASH_CLOSE", "SLASH", 
		"EQUALS", "STRING", "RteName", "RtePtName", "ExtensionsName", "ClassName", 
		"Name", "S", "PI"
	};
	public static readonly IVocabulary DefaultVocabulary = new Vocabulary(_LiteralNames, _SymbolicNames);

	private static char[] _serializedATN = {
		'\u0003', '悋', 'Ꜫ', '脳', '맭', '䅼', '㯧', '瞆', '奤', '\u0003', '\u0018', 'Ü', '\u0004', '\u0002', '\t', '\u0002', '\u0004', '\u0003', '\t', '\u0003', 
		'\u0004', '\u0004', '\t', '\u0004', '\u0004', '\u0005', '\t', '\u0005', '\u0004', '\u0006', '\t', '\u0006', '\u0004', '\u0007', '\t', '\u0007', '\u0004', '\u0008', '\t', '\u0008', 
		'\u0004', '\t', '\t', '\t', '\u0004', '\n', '\t', '\n', '\u0004', '\u000B', '\t', '\u000B', '\u0004', '\u000C', '\t', '\u000C', '\u0004', '\r', '\t', '\r', 
		'\u0004', '\u000E', '\t', '\u000E', '\u0004', '\u000F', '\t', '\u000F', '\u0004', '\u0010', '\t', '\u0010', '\u0003', '\u0002', '\u0005', '\u0002', '"', '\n', '\u0002', '\u0003', 
		'\u0002', '\u0007', '\u0002', '%', '\n', '\u0002', '\u000C', '\u0002', '\u000E', '\u0002', '(', '\u000B', '\u0002', '\u0003', '\u0002', '\u0003', '\u0002', '\u0007', '\u0002', ',', 
		'\n', '\u0002', '\u000C', '\u0002', '\u000E', '\u0002', '/', '\u000B', '\u0002', '\u0003', '\u0003', '\u0003', '\u0003', '\u0007', '\u0003', '3', '\n', '\u0003', '\u000C', '\u0003', 
		'\u000E', '\u0003', '6', '\u000B', '\u0003', '\u0003', '\u0003', '\u0003', '\u0003', '\u0003', '\u0004', '\u0005', '\u0004', ';', '\n', '\u0004', '\u0003', '\u0004', '\u0003', '\u0004', 
		'\u0003', '\u0004', '\u0003', '\u0004', '\u0003', '\u0004', '\u0005', '\u0004', 'B', '\n', '\u0004', '\u0003', '\u0004', '\u0005', '\u0004', 'E', '\n', '\u0004', '\u0007', '\u0004', 
		'G', '\n', '\u0004', '\u000C', '\u0004', '\u000E', '\u0004', 'J', '\u000B', '\u0004', '\u0003', '\u0005', '\u0003', '\u0005', '\u0003', '\u0005', '\u0007', '\u0005', 'O', '\n', 
		'\u0005', '\u000C', '\u0005', '\u000E', '\u0005', 'R', '\u000B', '\u0005', '\u0003', '\u0005', '\u0003', '\u0005', '\u0003', '\u0005', '\u0003', '\u0005', '\u0003', '\u0005', '\u0003', '\u0005', 
		'\u0003', '\u0005', '\u0003', '\u0005', '\u0003', '\u0005', '\u0003', '\u0005', '\u0007', '\u0005', '^', '\n', '\u0005', '\u000C', '\u0005', '\u000E', '\u0005', 'a', '\u000B', '\u0005', 
		'\u0003', '\u0005', '\u0005', '\u0005', 'd', '\n', '\u0005', '\u0003', '\u0006', '\u0003', '\u0006', '\u0003', '\u0006', '\u0007', '\u0006', 'i', '\n', '\u0006', '\u000C', '\u0006', 
		'\u000E', '\u0006', 'l', '\u000B', '\u0006', '\u0003', '\u0006', '\u0003', '\u0006', '\u0003', '\u0006', '\u0003', '\u0006', '\u0003', '\u0006', '\u0003', '\u0006', '\u0003', '\u0006', '\u0003', 
		'\u0006', '\u0003', '\u0006', '\u0003', '\u0006', '\u0007', '\u0006', 'x', '\n', '\u0006', '\u000C', '\u0006', '\u000E', '\u0006', '{', '\u000B', '\u0006', '\u0003', '\u0006', '\u0005', 
		'\u0006', '~', '\n', '\u0006', '\u0003', '\u0007', '\u0003', '\u0007', '\u0003', '\u0007', '\u0007', '\u0007', '\u0083', '\n', '\u0007', '\u000C', '\u0007', '\u000E', '\u0007', '\u0086', 
		'\u000B', '\u0007', '\u0003', '\u0007', '\u0003', '\u0007', '\u0003', '\u0007', '\u0003', '\u0007', '\u0003', '\u0007', '\u0003', '\u0007', '\u0003', '\u0007', '\u0003', '\u0008', '\u0003', '\u0008', 
		'\u0003', '\u0008', '\u0007', '\u0008', '\u0092', '\n', '\u0008', '\u000C', '\u0008', '\u000E', '\u0008', '\u0095', '\u000B', '\u0008', '\u0003', '\u0008', '\u0003', '\u0008', '\u0003', '\u0008', 
		'\u0003', '\u0008', '\u0003', '\u0008', '\u0003', '\u0008', '\u0003', '\u0008', '\u0003', '\t', '\u0003', '\t', '\u0003', '\t', '\u0007', '\t', '¡', '\n', '\t', '\u000C', 
		'\t', '\u000E', '\t', '¤', '\u000B', '\t', '\u0003', '\t', '\u0003', '\t', '\u0003', '\t', '\u0003', '\t', '\u0003', '\t', '\u0003', '\t', '\u0003', '\t', 
		'\u0003', '\t', '\u0003', '\t', '\u0003', '\t', '\u0007', '\t', '°', '\n', '\t', '\u000C', '\t', '\u000E', '\t', '³', '\u000B', '\t', '\u0003', '\t', 
		'\u0003', '\t', '\u0003', '\t', '\u0003', '\t', '\u0005', '\t', '¹', '\n', '\t', '\u0003', '\n', '\u0005', '\n', '¼', '\n', '\n', '\u0003', '\n', 
		'\u0003', '\n', '\u0003', '\n', '\u0003', '\n', '\u0003', '\n', '\u0003', '\n', '\u0005', '\n', 'Ä', '\n', '\n', '\u0003', '\n', '\u0005', '\n', 'Ç', 
		'\n', '\n', '\u0007', '\n', 'É', '\n', '\n', '\u000C', '\n', '\u000E', '\n', 'Ì', '\u000B', '\n', '\u0003', '\u000B', '\u0003', '\u000B', '\u0003', '\u000C', 
		'\u0003', '\u000C', '\u0003', '\u000C', '\u0003', '\u000C', '\u0003', '\r', '\u0003', '\r', '\u0003', '\u000E', '\u0003', '\u000E', '\u0003', '\u000F', '\u0003', '\u000F', '\u0003', '\u0010', 
		'\u0003', '\u0010', '\u0003', '\u0010', '\u0002', '\u0002', '\u0011', '\u0002', '\u0004', '\u0006', '\u0008', '\n', '\u000C', '\u000E', '\u0010', '\u0012', '\u0014', '\u0016', '\u0018', '\u001A', 
		'\u001C', '\u001E', '\u0002', '\u0005', '\u0003', '\u0002', '\u0006', '\u0007', '\u0004', '\u0002', '\u0008', '\u0008', '\u000B', '\u000B', '\u0005', '\u0002', '\u0003', '\u0003', '\u0008', '\u0008', 
		'\u0018', '\u0018', '\u0002', 'í', '\u0002', '!', '\u0003', '\u0002', '\u0002', '\u0002', '\u0004', '0', '\u0003', '\u0002', '\u0002', '\u0002', '\u0006', ':', '\u0003', '\u0002', 
		'\u0002', '\u0002', '\u0008', 'c', '\u0003', '\u0002', '\u0002', '\u0002', '\n', '}', '\u0003', '\u0002', '\u0002', '\u0002', '\u000C', '\u007F', '\u0003', '\u0002', '\u0002', '\u0002', 
		'\u000E', '\u008E', '\u0003', '\u0002', '\u0002', '\u0002', '\u0010', '¸', '\u0003', '\u0002', '\u0002', '\u0002', '\u0012', '»', '\u0003', '\u0002', '\u0002', '\u0002', '\u0014', 'Í', 
		'\u0003', '\u0002', '\u0002', '\u0002', '\u0016', 'Ï', '\u0003', '\u0002', '\u0002', '\u0002', '\u0018', 'Ó', '\u0003', '\u0002', '\u0002', '\u0002', '\u001A', 'Õ', '\u0003', '\u0002', 
		'\u0002', '\u0002', '\u001C', '×', '\u0003', '\u0002', '\u0002', '\u0002', '\u001E', 'Ù', '\u0003', '\u0002', '\u0002', '\u0002', ' ', '"', '\u0005', '\u0004', '\u0003', '\u0002', 
		'!', ' ', '\u0003', '\u0002', '\u0002', '\u0002', '!', '"', '\u0003', '\u0002', '\u0002', '\u0002', '"', '&', '\u0003', '\u0002', '\u0002', '\u0002', '#', '%', 
		'\u0005', '\u001E', '\u0010', '\u0002', '$', '#', '\u0003', '\u0002', '\u0002', '\u0002', '%', '(', '\u0003', '\u0002', '\u0002', '\u0002', '&', '$', '\u0003', '\u0002', 
		'\u0002', '\u0002', '&', '\'', '\u0003', '\u0002', '\u0002', '\u0002', '\'', ')', '\u0003', '\u0002', '\u0002', '\u0002', '(', '&', '\u0003', '\u0002', '\u0002', '\u0002', 
		')', '-', '\u0005', '\u0010', '\t', '\u0002', '*', ',', '\u0005', '\u001E', '\u0010', '\u0002', '+', '*', '\u0003', '\u0002', '\u0002', '\u0002', ',', '/', 
		'\u0003', '\u0002', '\u0002', '\u0002', '-', '+', '\u0003', '\u0002', '\u0002', '\u0002', '-', '.', '\u0003', '\u0002', '\u0002', '\u0002', '.', '\u0003', '\u0003', '\u0002', 
		'\u0002', '\u0002', '/', '-', '\u0003', '\u0002', '\u0002', '\u0002', '0', '4', '\u0007', '\n', '\u0002', '\u0002', '1', '3', '\u0005', '\u0016', '\u000C', '\u0002', 
		'2', '1', '\u0003', '\u0002', '\u0002', '\u0002', '3', '6', '\u0003', '\u0002', '\u0002', '\u0002', '4', '2', '\u0003', '\u0002', '\u0002', '\u0002', '4', '5', 
		'\u0003', '\u0002', '\u0002', '\u0002', '5', '7', '\u0003', '\u0002', '\u0002', '\u0002', '6', '4', '\u0003', '\u0002', '\u0002', '\u0002', '7', '8', '\u0007', '\r', 
		'\u0002', '\u0002', '8', '\u0005', '\u0003', '\u0002', '\u0002', '\u0002', '9', ';', '\u0005', '\u001C', '\u000F', '\u0002', ':', '9', '\u0003', '\u0002', '\u0002', '\u0002', 
		':', ';', '\u0003', '\u0002', '\u0002', '\u0002', ';', 'H', '\u0003', '\u0002', '\u0002', '\u0002', '<', 'B', '\u0005', '\u0010', '\t', '\u0002', '=', 'B', 
		'\u0005', '\u0014', '\u000B', '\u0002', '>', 'B', '\u0007', '\u0004', '\u0002', '\u0002', '?', 'B', '\u0007', '\u0018', '\u0002', '\u0002', '@', 'B', '\u0007', '\u0003', 
		'\u0002', '\u0002', 'A', '<', '\u0003', '\u0002', '\u0002', '\u0002', 'A', '=', '\u0003', '\u0002', '\u0002', '\u0002', 'A', '>', '\u0003', '\u0002', '\u0002', '\u0002', 
		'A', '?', '\u0003', '\u0002', '\u0002', '\u0002', 'A', '@', '\u0003', '\u0002', '\u0002', '\u0002', 'B', 'D', '\u0003', '\u0002', '\u0002', '\u0002', 'C', 'E', 
		'\u0005', '\u001C', '\u000F', '\u0002', 'D', 'C', '\u0003', '\u0002', '\u0002', '\u0002', 'D', 'E', '\u0003', '\u0002', '\u0002', '\u0002', 'E', 'G', '\u0003', '\u0002', 
		'\u0002', '\u0002', 'F', 'A', '\u0003', '\u0002', '\u0002', '\u0002', 'G', 'J', '\u0003', '\u0002', '\u0002', '\u0002', 'H', 'F', '\u0003', '\u0002', '\u0002', '\u0002', 
		'H', 'I', '\u0003', '\u0002', '\u0002', '\u0002', 'I', '\u0007', '\u0003', '\u0002', '\u0002', '\u0002', 'J', 'H', '\u0003', '\u0002', '\u0002', '\u0002', 'K', 'L', 
		'\u0007', '\t', '\u0002', '\u0002', 'L', 'P', '\u0007', '\u0013', '\u0002', '\u0002', 'M', 'O', '\u0005', '\u0016', '\u000C', '\u0002', 'N', 'M', '\u0003', '\u0002', 
		'\u0002', '\u0002', 'O', 'R', '\u0003', '\u0002', '\u0002', '\u0002', 'P', 'N', '\u0003', '\u0002', '\u0002', '\u0002', 'P', 'Q', '\u0003', '\u0002', '\u0002', '\u0002', 
		'Q', 'S', '\u0003', '\u0002', '\u0002', '\u0002', 'R', 'P', '\u0003', '\u0002', '\u0002', '\u0002', 'S', 'T', '\u0007', '\u000C', '\u0002', '\u0002', 'T', 'U', 
		'\u0005', '\u0006', '\u0004', '\u0002', 'U', 'V', '\u0007', '\t', '\u0002', '\u0002', 'V', 'W', '\u0007', '\u000F', '\u0002', '\u0002', 'W', 'X', '\u0007', '\u0013', 
		'\u0002', '\u0002', 'X', 'Y', '\u0007', '\u000C', '\u0002', '\u0002', 'Y', 'd', '\u0003', '\u0002', '\u0002', '\u0002', 'Z', '[', '\u0007', '\t', '\u0002', '\u0002', 
		'[', '_', '\u0007', '\u0013', '\u0002', '\u0002', '\\', '^', '\u0005', '\u0016', '\u000C', '\u0002', ']', '\\', '\u0003', '\u0002', '\u0002', '\u0002', '^', 'a', 
		'\u0003', '\u0002', '\u0002', '\u0002', '_', ']', '\u0003', '\u0002', '\u0002', '\u0002', '_', '`', '\u0003', '\u0002', '\u0002', '\u0002', '`', 'b', '\u0003', '\u0002', 
		'\u0002', '\u0002', 'a', '_', '\u0003', '\u0002', '\u0002', '\u0002', 'b', 'd', '\u0007', '\u000E', '\u0002', '\u0002', 'c', 'K', '\u0003', '\u0002', '\u0002', '\u0002', 
		'c', 'Z', '\u0003', '\u0002', '\u0002', '\u0002', 'd', '\t', '\u0003', '\u0002', '\u0002', '\u0002', 'e', 'f', '\u0007', '\t', '\u0002', '\u0002', 'f', 'j', 
		'\u0007', '\u0012', '\u0002', '\u0002', 'g', 'i', '\u0005', '\u0016', '\u000C', '\u0002', 'h', 'g', '\u0003', '\u0002', '\u0002', '\u0002', 'i', 'l', '\u0003', '\u0002', 
		'\u0002', '\u0002', 'j', 'h', '\u0003', '\u0002', '\u0002', '\u0002', 'j', 'k', '\u0003', '\u0002', '\u0002', '\u0002', 'k', 'm', '\u0003', '\u0002', '\u0002', '\u0002', 
		'l', 'j', '\u0003', '\u0002', '\u0002', '\u0002', 'm', 'n', '\u0007', '\u000C', '\u0002', '\u0002', 'n', 'o', '\u0005', '\u0012', '\n', '\u0002', 'o', 'p', 
		'\u0007', '\t', '\u0002', '\u0002', 'p', 'q', '\u0007', '\u000F', '\u0002', '\u0002', 'q', 'r', '\u0007', '\u0012', '\u0002', '\u0002', 'r', 's', '\u0007', '\u000C', 
		'\u0002', '\u0002', 's', '~', '\u0003', '\u0002', '\u0002', '\u0002', 't', 'u', '\u0007', '\t', '\u0002', '\u0002', 'u', 'y', '\u0007', '\u0012', '\u0002', '\u0002', 
		'v', 'x', '\u0005', '\u0016', '\u000C', '\u0002', 'w', 'v', '\u0003', '\u0002', '\u0002', '\u0002', 'x', '{', '\u0003', '\u0002', '\u0002', '\u0002', 'y', 'w', 
		'\u0003', '\u0002', '\u0002', '\u0002', 'y', 'z', '\u0003', '\u0002', '\u0002', '\u0002', 'z', '|', '\u0003', '\u0002', '\u0002', '\u0002', '{', 'y', '\u0003', '\u0002', 
		'\u0002', '\u0002', '|', '~', '\u0007', '\u000E', '\u0002', '\u0002', '}', 'e', '\u0003', '\u0002', '\u0002', '\u0002', '}', 't', '\u0003', '\u0002', '\u0002', '\u0002', 
		'~', '\u000B', '\u0003', '\u0002', '\u0002', '\u0002', '\u007F', '\u0080', '\u0007', '\t', '\u0002', '\u0002', '\u0080', '\u0084', '\u0007', '\u0014', '\u0002', '\u0002', '\u0081', '\u0083', 
		'\u0005', '\u0016', '\u000C', '\u0002', '\u0082', '\u0081', '\u0003', '\u0002', '\u0002', '\u0002', '\u0083', '\u0086', '\u0003', '\u0002', '\u0002', '\u0002', '\u0084', '\u0082', '\u0003', '\u0002', 
		'\u0002', '\u0002', '\u0084', '\u0085', '\u0003', '\u0002', '\u0002', '\u0002', '\u0085', '\u0087', '\u0003', '\u0002', '\u0002', '\u0002', '\u0086', '\u0084', '\u0003', '\u0002', '\u0002', '\u0002', 
		'\u0087', '\u0088', '\u0007', '\u000C', '\u0002', '\u0002', '\u0088', '\u0089', '\u0005', '\u0006', '\u0004', '\u0002', '\u0089', '\u008A', '\u0007', '\t', '\u0002', '\u0002', '\u008A', '\u008B', 
		'\u0007', '\u000F', '\u0002', '\u0002', '\u008B', '\u008C', '\u0007', '\u0014', '\u0002', '\u0002', '\u008C', '\u008D', '\u0007', '\u000C', '\u0002', '\u0002', '\u008D', '\r', '\u0003', '\u0002', 
		'\u0002', '\u0002', '\u008E', '\u008F', '\u0007', '\t', '\u0002', '\u0002', '\u008F', '\u0093', '\u0007', '\u0015', '\u0002', '\u0002', '\u0090', '\u0092', '\u0005', '\u0016', '\u000C', '\u0002', 
		'\u0091', '\u0090', '\u0003', '\u0002', '\u0002', '\u0002', '\u0092', '\u0095', '\u0003', '\u0002', '\u0002', '\u0002', '\u0093', '\u0091', '\u0003', '\u0002', '\u0002', '\u0002', '\u0093', '\u0094', 
		'\u0003', '\u0002', '\u0002', '\u0002', '\u0094', '\u0096', '\u0003', '\u0002', '\u0002', '\u0002', '\u0095', '\u0093', '\u0003', '\u0002', '\u0002', '\u0002', '\u0096', '\u0097', '\u0007', '\u000C', 
		'\u0002', '\u0002', '\u0097', '\u0098', '\u0005', '\u0006', '\u0004', '\u0002', '\u0098', '\u0099', '\u0007', '\t', '\u0002', '\u0002', '\u0099', '\u009A', '\u0007', '\u000F', '\u0002', '\u0002', 
		'\u009A', '\u009B', '\u0007', '\u0015', '\u0002', '\u0002', '\u009B', '\u009C', '\u0007', '\u000C', '\u0002', '\u0002', '\u009C', '\u000F', '\u0003', '\u0002', '\u0002', '\u0002', '\u009D', '\u009E', 
		'\u0007', '\t', '\u0002', '\u0002', '\u009E', '¢', '\u0007', '\u0016', '\u0002', '\u0002', '\u009F', '¡', '\u0005', '\u0016', '\u000C', '\u0002', '\u00A0', '\u009F', '\u0003', '\u0002', 
		'\u0002', '\u0002', '¡', '¤', '\u0003', '\u0002', '\u0002', '\u0002', '¢', '\u00A0', '\u0003', '\u0002', '\u0002', '\u0002', '¢', '£', '\u0003', '\u0002', '\u0002', '\u0002', 
		'£', '¥', '\u0003', '\u0002', '\u0002', '\u0002', '¤', '¢', '\u0003', '\u0002', '\u0002', '\u0002', '¥', '¦', '\u0007', '\u000C', '\u0002', '\u0002', '¦', '§', 
		'\u0005', '\u0006', '\u0004', '\u0002', '§', '¨', '\u0007', '\t', '\u0002', '\u0002', '¨', '©', '\u0007', '\u000F', '\u0002', '\u0002', '©', 'ª', '\u0007', '\u0016', 
		'\u0002', '\u0002', 'ª', '«', '\u0007', '\u000C', '\u0002', '\u0002', '«', '¹', '\u0003', '\u0002', '\u0002', '\u0002', '¬', '\u00AD', '\u0007', '\t', '\u0002', '\u0002', 
		'\u00AD', '±', '\u0007', '\u0016', '\u0002', '\u0002', '®', '°', '\u0005', '\u0016', '\u000C', '\u0002', '¯', '®', '\u0003', '\u0002', '\u0002', '\u0002', '°', '³', 
		'\u0003', '\u0002', '\u0002', '\u0002', '±', '¯', '\u0003', '\u0002', '\u0002', '\u0002', '±', '²', '\u0003', '\u0002', '\u0002', '\u0002', '²', '´', '\u0003', '\u0002', 
		'\u0002', '\u0002', '³', '±', '\u0003', '\u0002', '\u0002', '\u0002', '´', '¹', '\u0007', '\u000E', '\u0002', '\u0002', 'µ', '¹', '\u0005', '\n', '\u0006', '\u0002', 
		'¶', '¹', '\u0005', '\u000C', '\u0007', '\u0002', '·', '¹', '\u0005', '\u000E', '\u0008', '\u0002', '¸', '\u009D', '\u0003', '\u0002', '\u0002', '\u0002', '¸', '¬', 
		'\u0003', '\u0002', '\u0002', '\u0002', '¸', 'µ', '\u0003', '\u0002', '\u0002', '\u0002', '¸', '¶', '\u0003', '\u0002', '\u0002', '\u0002', '¸', '·', '\u0003', '\u0002', 
		'\u0002', '\u0002', '¹', '\u0011', '\u0003', '\u0002', '\u0002', '\u0002', 'º', '¼', '\u0005', '\u001C', '\u000F', '\u0002', '»', 'º', '\u0003', '\u0002', '\u0002', '\u0002', 
		'»', '¼', '\u0003', '\u0002', '\u0002', '\u0002', '¼', 'Ê', '\u0003', '\u0002', '\u0002', '\u0002', '½', 'Ä', '\u0005', '\u0010', '\t', '\u0002', '¾', 'Ä', 
		'\u0005', '\u0008', '\u0005', '\u0002', '¿', 'Ä', '\u0005', '\u0014', '\u000B', '\u0002', 'À', 'Ä', '\u0007', '\u0004', '\u0002', '\u0002', 'Á', 'Ä', '\u0007', '\u0018', 
		'\u0002', '\u0002', 'Â', 'Ä', '\u0007', '\u0003', '\u0002', '\u0002', 'Ã', '½', '\u0003', '\u0002', '\u0002', '\u0002', 'Ã', '¾', '\u0003', '\u0002', '\u0002', '\u0002', 
		'Ã', '¿', '\u0003', '\u0002', '\u0002', '\u0002', 'Ã', 'À', '\u0003', '\u0002', '\u0002', '\u0002', 'Ã', 'Á', '\u0003', '\u0002', '\u0002', '\u0002', 'Ã', 'Â', 
		'\u0003', '\u0002', '\u0002', '\u0002', 'Ä', 'Æ', '\u0003', '\u0002', '\u0002', '\u0002', 'Å', 'Ç', '\u0005', '\u001C', '\u000F', '\u0002', 'Æ', 'Å', '\u0003', '\u0002', 
		'\u0002', '\u0002', 'Æ', 'Ç', '\u0003', '\u0002', '\u0002', '\u0002', 'Ç', 'É', '\u0003', '\u0002', '\u0002', '\u0002', 'È', 'Ã', '\u0003', '\u0002', '\u0002', '\u0002', 
		'É', 'Ì', '\u0003', '\u0002', '\u0002', '\u0002', 'Ê', 'È', '\u0003', '\u0002', '\u0002', '\u0002', 'Ê', 'Ë', '\u0003', '\u0002', '\u0002', '\u0002', 'Ë', '\u0013', 
		'\u0003', '\u0002', '\u0002', '\u0002', 'Ì', 'Ê', '\u0003', '\u0002', '\u0002', '\u0002', 'Í', 'Î', '\t', '\u0002', '\u0002', '\u0002', 'Î', '\u0015', '\u0003', '\u0002', 
		'\u0002', '\u0002', 'Ï', 'Ð', '\u0005', '\u0018', '\r', '\u0002', 'Ð', 'Ñ', '\u0007', '\u0010', '\u0002', '\u0002', 'Ñ', 'Ò', '\u0005', '\u001A', '\u000E', '\u0002', 
		'Ò', '\u0017', '\u0003', '\u0002', '\u0002', '\u0002', 'Ó', 'Ô', '\u0007', '\u0016', '\u0002', '\u0002', 'Ô', '\u0019', '\u0003', '\u0002', '\u0002', '\u0002', 'Õ', 'Ö', 
		'\u0007', '\u0011', '\u0002', '\u0002', 'Ö', '\u001B', '\u0003', '\u0002', '\u0002', '\u0002', '×', 'Ø', '\t', '\u0003', '\u0002', '\u0002', 'Ø', '\u001D', '\u0003', '\u0002', 
		'\u0002', '\u0002', 'Ù', 'Ú', '\t', '\u0004', '\u0002', '\u0002', 'Ú', '\u001F', '\u0003', '\u0002', '\u0002', '\u0002', '\u0019', '!', '&', '-', '4', ':', 
		'A', 'D', 'H', 'P', '_', 'c', 'j', 'y', '}', '\u0084', '\u0093', '¢', '±', '¸', '»', 'Ã', 'Æ', 'Ê'
	};

	public static readonly ATN _ATN =
		new ATNDeserializer().Deserialize(_serializedATN);

	[NotNull]
	public override IVocabulary Vocabulary
	{
		get
		{
			return DefaultVocabulary;
		}
	}

	public override string GrammarFileName { get { return "GpxParser.g4"; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string SerializedAtn { get { return new string(_serializedATN); } }

	static GpxParser() {
		decisionToDFA = new DFA[_ATN.NumberOfDecisions];
		for (int i = 0; i < _ATN.NumberOfDecisions; i++) {
			decisionToDFA[i] = new DFA(_ATN.GetDecisionState(i), i);
		}
	}

	    public GpxParser(ITokenStream input)
	        : this(input, Console.Out, Console.Error) { }

	    public GpxParser(ITokenStream input, TextWriter output, TextWriter errorOutput)
	        : base(input, output, errorOutput)
	    {
	        Interpreter = new ParserATNSimulator(this, _ATN, decisionToDFA, sharedContextCache);
	    }

	[RuleVersion(0)]
	public DocumentContext document() {
		DocumentContext _localctx = new DocumentContext(Context, State);
		EnterRule(_localctx, 0, RULE_document);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 31;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			if (_la==XMLDeclOpen) {
				{
				State = 30;
				prolog();
				}
			}

			State = 36;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << COMMENT) | (1L << SEA_WS) | (1L << PI))) != 0) {
				{
				{
				State = 33;
				misc();
				}
				}
				State = 38;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			State = 39;
			element();
			State = 43;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << COMMENT) | (1L << SEA_WS) | (1L << PI))) != 0) {
				{
				{
				State = 40;
				misc();
				}
				}
				State = 45;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public PrologContext prolog() {
		PrologContext _localctx = new PrologContext(Context, State);
		EnterRule(_localctx, 2, RULE_prolog);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 46;
			Match(XMLDeclOpen);
			State = 50;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (_la==Name) {
				{
				{
				State = 47;
				attribute();
				}
				}
				State = 52;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			State = 53;
			Match(SPECIAL_CLOSE);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ContentContext content() {
		ContentContext _localctx = new ContentContext(Context, State);
		EnterRule(_localctx, 4, RULE_content);
		int _la;
		try {
			int _alt;
			EnterOuterAlt(_localctx, 1);
			{
			State = 56;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			if (_la==SEA_WS || _la==TEXT) {
				{
				State = 55;
				chardata();
				}
			}

			State = 70;
			ErrorHandler.Sync(this);
			_alt = Interpreter.AdaptivePredict(TokenStream,7,Context);
			while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER ) {
				if ( _alt==1 ) {
					{
					State = 63;
					ErrorHandler.Sync(this);
					switch ( TokenStream.LA(1) ) {
					case OPEN:
						{
						State = 58;
						element();
						}
						break;
					case EntityRef:
					case CharRef:
						{
						State = 59;
						reference();
						}
						break;
					case CDATA:
						{
						State = 60;
						Match(CDATA);
						}
						break;
					case PI:
						{
						State = 61;
						Match(PI);
						}
						break;
					case COMMENT:
						{
						State = 62;
						Match(COMMENT);
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					State = 66;
					ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
					if (_la==SEA_WS || _la==TEXT) {
						{
						State = 65;
						chardata();
						}
					}

					}
				}
				State = 72;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream,7,Context);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public RtePtElementContext rtePtElement() {
		RtePtElementContext _localctx = new RtePtElementContext(Context, State);
		EnterRule(_localctx, 6, RULE_rtePtElement);
		int _la;
		try {
			State = 97;
			ErrorHandler.Sync(this);
			switch ( Interpreter.AdaptivePredict(TokenStream,10,Context) ) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				{
				State = 73;
				Match(OPEN);
				State = 74;
				Match(RtePtName);
				State = 78;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
				while (_la==Name) {
					{
					{
					State = 75;
					attribute();
					}
					}
					State = 80;
					ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
				}
				State = 81;
				Match(CLOSE);
				State = 82;
				content();
				State = 83;
				Match(OPEN);
				State = 84;
				Match(SLASH);
				State = 85;
				Match(RtePtName);
				State = 86;
				Match(CLOSE);
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				{
				State = 88;
				Match(OPEN);
				State = 89;
				Match(RtePtName);
				State = 93;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
				while (_la==Name) {
					{
					{
					State = 90;
					attribute();
					}
					}
					State = 95;
					ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
				}
				State = 96;
				Match(SLASH_CLOSE);
				}
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public RteElementContext rteElement() {
		RteElementContext _localctx = new RteElementContext(Context, State);
		EnterRule(_localctx, 8, RULE_rteElement);
		int _la;
		try {
			State = 123;
			ErrorHandler.Sync(this);
			switch ( Interpreter.AdaptivePredict(TokenStream,13,Context) ) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				{
				State = 99;
				Match(OPEN);
				State = 100;
				Match(RteName);
				State = 104;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
				while (_la==Name) {
					{
					{
					State = 101;
					attribute();
					}
					}
					State = 106;
					ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
				}
				State = 107;
				Match(CLOSE);
				State = 108;
				rteContent();
				State = 109;
				Match(OPEN);
				State = 110;
				Match(SLASH);
				State = 111;
				Match(RteName);
				State = 112;
				Match(CLOSE);
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				{
				State = 114;
				Match(OPEN);
				State = 115;
				Match(RteName);
				State = 119;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
				while (_la==Name) {
					{
					{
					State = 116;
					attribute();
					}
					}
					State = 121;
					ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
				}
				State = 122;
				Match(SLASH_CLOSE);
				}
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ExtensionsElementContext extensionsElement() {
		ExtensionsElementContext _localctx = new ExtensionsElementContext(Context, State);
		EnterRule(_localctx, 10, RULE_extensionsElement);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 125;
			Match(OPEN);
			State = 126;
			Match(ExtensionsName);
			State = 130;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (_la==Name) {
				{
				{
				State = 127;
				attribute();
				}
				}
				State = 132;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			State = 133;
			Match(CLOSE);
			State = 134;
			content();
			State = 135;
			Match(OPEN);
			State = 136;
			Match(SLASH);
			State = 137;
			Match(ExtensionsName);
			State = 138;
			Match(CLOSE);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ClassElementContext classElement() {
		ClassElementContext _localctx = new ClassElementContext(Context, State);
		EnterRule(_localctx, 12, RULE_classElement);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 140;
			Match(OPEN);
			State = 141;
			Match(ClassName);
			State = 145;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (_la==Name) {
				{
				{
				State = 142;
				attribute();
				}
				}
				State = 147;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			State = 148;
			Match(CLOSE);
			State = 149;
			content();
			State = 150;
			Match(OPEN);
			State = 151;
			Match(SLASH);
			State = 152;
			Match(ClassName);
			State = 153;
			Match(CLOSE);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ElementContext element() {
		ElementContext _localctx = new ElementContext(Context, State);
		EnterRule(_localctx, 14, RULE_element);
		int _la;
		try {
			State = 182;
			ErrorHandler.Sync(this);
			switch ( Interpreter.AdaptivePredict(TokenStream,18,Context) ) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				{
				State = 155;
				Match(OPEN);
				State = 156;
				Match(Name);
				State = 160;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
				while (_la==Name) {
					{
					{
					State = 157;
					attribute();
					}
					}
					State = 162;
					ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
				}
				State = 163;
				Match(CLOSE);
				State = 164;
				content();
				State = 165;
				Match(OPEN);
				State = 166;
				Match(SLASH);
				State = 167;
				Match(Name);
				State = 168;
				Match(CLOSE);
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				{
				State = 170;
				Match(OPEN);
				State = 171;
				Match(Name);
				State = 175;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
				while (_la==Name) {
					{
					{
					State = 172;
					attribute();
					}
					}
					State = 177;
					ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
				}
				State = 178;
				Match(SLASH_CLOSE);
				}
				break;
			case 3:
				EnterOuterAlt(_localctx, 3);
				{
				State = 179;
				rteElement();
				}
				break;
			case 4:
				EnterOuterAlt(_localctx, 4);
				{
				State = 180;
				extensionsElement();
				}
				break;
			case 5:
				EnterOuterAlt(_localctx, 5);
				{
				State = 181;
				classElement();
				}
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public RteContentContext rteContent() {
		RteContentContext _localctx = new RteContentContext(Context, State);
		EnterRule(_localctx, 16, RULE_rteContent);
		int _la;
		try {
			int _alt;
			EnterOuterAlt(_localctx, 1);
			{
			State = 185;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			if (_la==SEA_WS || _la==TEXT) {
				{
				State = 184;
				chardata();
				}
			}

			State = 200;
			ErrorHandler.Sync(this);
			_alt = Interpreter.AdaptivePredict(TokenStream,22,Context);
			while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER ) {
				if ( _alt==1 ) {
					{
					State = 193;
					ErrorHandler.Sync(this);
					switch ( Interpreter.AdaptivePredict(TokenStream,20,Context) ) {
					case 1:
						{
						State = 187;
						element();
						}
						break;
					case 2:
						{
						State = 188;
						rtePtElement();
						}
						break;
					case 3:
						{
						State = 189;
						reference();
						}
						break;
					case 4:
						{
						State = 190;
						Match(CDATA);
						}
						break;
					case 5:
						{
						State = 191;
						Match(PI);
						}
						break;
					case 6:
						{
						State = 192;
						Match(COMMENT);
						}
						break;
					}
					State = 196;
					ErrorHandler.Sync(this);
					_la = TokenStream.LA(1);
					if (_la==SEA_WS || _la==TEXT) {
						{
						State = 195;
						chardata();
						}
					}

					}
				}
				State = 202;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream,22,Context);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ReferenceContext reference() {
		ReferenceContext _localctx = new ReferenceContext(Context, State);
		EnterRule(_localctx, 18, RULE_reference);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 203;
			_la = TokenStream.LA(1);
			if ( !(_la==EntityRef || _la==CharRef) ) {
			ErrorHandler.RecoverInline(this);
			}
			else {
				ErrorHandler.ReportMatch(this);
			    Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public AttributeContext attribute() {
		AttributeContext _localctx = new AttributeContext(Context, State);
		EnterRule(_localctx, 20, RULE_attribute);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 205;
			nameParsed();
			State = 206;
			Match(EQUALS);
			State = 207;
			stringParsed();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public NameParsedContext nameParsed() {
		NameParsedContext _localctx = new NameParsedContext(Context, State);
		EnterRule(_localctx, 22, RULE_nameParsed);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 209;
			Match(Name);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public StringParsedContext stringParsed() {
		StringParsedContext _localctx = new StringParsedContext(Context, State);
		EnterRule(_localctx, 24, RULE_stringParsed);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 211;
			Match(STRING);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ChardataContext chardata() {
		ChardataContext _localctx = new ChardataContext(Context, State);
		EnterRule(_localctx, 26, RULE_chardata);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 213;
			_la = TokenStream.LA(1);
			if ( !(_la==SEA_WS || _la==TEXT) ) {
			ErrorHandler.RecoverInline(this);
			}
			else {
				ErrorHandler.ReportMatch(this);
			    Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public MiscContext misc() {
		MiscContext _localctx = new MiscContext(Context, State);
		EnterRule(_localctx, 28, RULE_misc);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 215;
			_la = TokenStream.LA(1);
			if ( !(((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << COMMENT) | (1L << SEA_WS) | (1L << PI))) != 0) ) {
			ErrorHandler.RecoverInline(this);
			}
			else {
				ErrorHandler.ReportMatch(this);
			    Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class DocumentContext : ParserRuleContext {
		public ElementContext element() {
			return GetRuleContext<ElementContext>(0);
		}
		public PrologContext prolog() {
			return GetRuleContext<PrologContext>(0);
		}
		public MiscContext[] misc() {
			return GetRuleContexts<MiscContext>();
		}
		public MiscContext misc(int i) {
			return GetRuleContext<MiscContext>(i);
		}
		public DocumentContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_document; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterDocument(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitDocument(this);
		}
	}

	public class PrologContext : ParserRuleContext {
		public ITerminalNode XMLDeclOpen() { return GetToken(GpxParser.XMLDeclOpen, 0); }
		public ITerminalNode SPECIAL_CLOSE() { return GetToken(GpxParser.SPECIAL_CLOSE, 0); }
		public AttributeContext[] attribute() {
			return GetRuleContexts<AttributeContext>();
		}
		public AttributeContext attribute(int i) {
			return GetRuleContext<AttributeContext>(i);
		}
		public PrologContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_prolog; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterProlog(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitProlog(this);
		}
	}

	public class ContentContext : ParserRuleContext {
		public ChardataContext[] chardata() {
			return GetRuleContexts<ChardataContext>();
		}
		public ChardataContext chardata(int i) {
			return GetRuleContext<ChardataContext>(i);
		}
		public ElementContext[] element() {
			return GetRuleContexts<ElementContext>();
		}
		public ElementContext element(int i) {
			return GetRuleContext<ElementContext>(i);
		}
		public ReferenceContext[] reference() {
			return GetRuleContexts<ReferenceContext>();
		}
		public ReferenceContext reference(int i) {
			return GetRuleContext<ReferenceContext>(i);
		}
		public ITerminalNode[] CDATA() { return GetTokens(GpxParser.CDATA); }
		public ITerminalNode CDATA(int i) {
			return GetToken(GpxParser.CDATA, i);
		}
		public ITerminalNode[] PI() { return GetTokens(GpxParser.PI); }
		public ITerminalNode PI(int i) {
			return GetToken(GpxParser.PI, i);
		}
		public ITerminalNode[] COMMENT() { return GetTokens(GpxParser.COMMENT); }
		public ITerminalNode COMMENT(int i) {
			return GetToken(GpxParser.COMMENT, i);
		}
		public ContentContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_content; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterContent(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitContent(this);
		}
	}

	public class RtePtElementContext : ParserRuleContext {
		public ITerminalNode[] OPEN() { return GetTokens(GpxParser.OPEN); }
		public ITerminalNode OPEN(int i) {
			return GetToken(GpxParser.OPEN, i);
		}
		public ITerminalNode[] RtePtName() { return GetTokens(GpxParser.RtePtName); }
		public ITerminalNode RtePtName(int i) {
			return GetToken(GpxParser.RtePtName, i);
		}
		public ITerminalNode[] CLOSE() { return GetTokens(GpxParser.CLOSE); }
		public ITerminalNode CLOSE(int i) {
			return GetToken(GpxParser.CLOSE, i);
		}
		public ContentContext content() {
			return GetRuleContext<ContentContext>(0);
		}
		public ITerminalNode SLASH() { return GetToken(GpxParser.SLASH, 0); }
		public AttributeContext[] attribute() {
			return GetRuleContexts<AttributeContext>();
		}
		public AttributeContext attribute(int i) {
			return GetRuleContext<AttributeContext>(i);
		}
		public ITerminalNode SLASH_CLOSE() { return GetToken(GpxParser.SLASH_CLOSE, 0); }
		public RtePtElementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_rtePtElement; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterRtePtElement(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitRtePtElement(this);
		}
	}

	public class RteElementContext : ParserRuleContext {
		public ITerminalNode[] OPEN() { return GetTokens(GpxParser.OPEN); }
		public ITerminalNode OPEN(int i) {
			return GetToken(GpxParser.OPEN, i);
		}
		public ITerminalNode[] RteName() { return GetTokens(GpxParser.RteName); }
		public ITerminalNode RteName(int i) {
			return GetToken(GpxParser.RteName, i);
		}
		public ITerminalNode[] CLOSE() { return GetTokens(GpxParser.CLOSE); }
		public ITerminalNode CLOSE(int i) {
			return GetToken(GpxParser.CLOSE, i);
		}
		public RteContentContext rteContent() {
			return GetRuleContext<RteContentContext>(0);
		}
		public ITerminalNode SLASH() { return GetToken(GpxParser.SLASH, 0); }
		public AttributeContext[] attribute() {
			return GetRuleContexts<AttributeContext>();
		}
		public AttributeContext attribute(int i) {
			return GetRuleContext<AttributeContext>(i);
		}
		public ITerminalNode SLASH_CLOSE() { return GetToken(GpxParser.SLASH_CLOSE, 0); }
		public RteElementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_rteElement; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterRteElement(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitRteElement(this);
		}
	}

	public class ExtensionsElementContext : ParserRuleContext {
		public ITerminalNode[] OPEN() { return GetTokens(GpxParser.OPEN); }
		public ITerminalNode OPEN(int i) {
			return GetToken(GpxParser.OPEN, i);
		}
		public ITerminalNode[] ExtensionsName() { return GetTokens(GpxParser.ExtensionsName); }
		public ITerminalNode ExtensionsName(int i) {
			return GetToken(GpxParser.ExtensionsName, i);
		}
		public ITerminalNode[] CLOSE() { return GetTokens(GpxParser.CLOSE); }
		public ITerminalNode CLOSE(int i) {
			return GetToken(GpxParser.CLOSE, i);
		}
		public ContentContext content() {
			return GetRuleContext<ContentContext>(0);
		}
		public ITerminalNode SLASH() { return GetToken(GpxParser.SLASH, 0); }
		public AttributeContext[] attribute() {
			return GetRuleContexts<AttributeContext>();
		}
		public AttributeContext attribute(int i) {
			return GetRuleContext<AttributeContext>(i);
		}
		public ExtensionsElementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_extensionsElement; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterExtensionsElement(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitExtensionsElement(this);
		}
	}

	public class ClassElementContext : ParserRuleContext {
		public ITerminalNode[] OPEN() { return GetTokens(GpxParser.OPEN); }
		public ITerminalNode OPEN(int i) {
			return GetToken(GpxParser.OPEN, i);
		}
		public ITerminalNode[] ClassName() { return GetTokens(GpxParser.ClassName); }
		public ITerminalNode ClassName(int i) {
			return GetToken(GpxParser.ClassName, i);
		}
		public ITerminalNode[] CLOSE() { return GetTokens(GpxParser.CLOSE); }
		public ITerminalNode CLOSE(int i) {
			return GetToken(GpxParser.CLOSE, i);
		}
		public ContentContext content() {
			return GetRuleContext<ContentContext>(0);
		}
		public ITerminalNode SLASH() { return GetToken(GpxParser.SLASH, 0); }
		public AttributeContext[] attribute() {
			return GetRuleContexts<AttributeContext>();
		}
		public AttributeContext attribute(int i) {
			return GetRuleContext<AttributeContext>(i);
		}
		public ClassElementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_classElement; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterClassElement(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitClassElement(this);
		}
	}

	public class ElementContext : ParserRuleContext {
		public ITerminalNode[] OPEN() { return GetTokens(GpxParser.OPEN); }
		public ITerminalNode OPEN(int i) {
			return GetToken(GpxParser.OPEN, i);
		}
		public ITerminalNode[] Name() { return GetTokens(GpxParser.Name); }
		public ITerminalNode Name(int i) {
			return GetToken(GpxParser.Name, i);
		}
		public ITerminalNode[] CLOSE() { return GetTokens(GpxParser.CLOSE); }
		public ITerminalNode CLOSE(int i) {
			return GetToken(GpxParser.CLOSE, i);
		}
		public ContentContext content() {
			return GetRuleContext<ContentContext>(0);
		}
		public ITerminalNode SLASH() { return GetToken(GpxParser.SLASH, 0); }
		public AttributeContext[] attribute() {
			return GetRuleContexts<AttributeContext>();
		}
		public AttributeContext attribute(int i) {
			return GetRuleContext<AttributeContext>(i);
		}
		public ITerminalNode SLASH_CLOSE() { return GetToken(GpxParser.SLASH_CLOSE, 0); }
		public RteElementContext rteElement() {
			return GetRuleContext<RteElementContext>(0);
		}
		public ExtensionsElementContext extensionsElement() {
			return GetRuleContext<ExtensionsElementContext>(0);
		}
		public ClassElementContext classElement() {
			return GetRuleContext<ClassElementContext>(0);
		}
		public ElementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_element; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterElement(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitElement(this);
		}
	}

	public class RteContentContext : ParserRuleContext {
		public ChardataContext[] chardata() {
			return GetRuleContexts<ChardataContext>();
		}
		public ChardataContext chardata(int i) {
			return GetRuleContext<ChardataContext>(i);
		}
		public ElementContext[] element() {
			return GetRuleContexts<ElementContext>();
		}
		public ElementContext element(int i) {
			return GetRuleContext<ElementContext>(i);
		}
		public RtePtElementContext[] rtePtElement() {
			return GetRuleContexts<RtePtElementContext>();
		}
		public RtePtElementContext rtePtElement(int i) {
			return GetRuleContext<RtePtElementContext>(i);
		}
		public ReferenceContext[] reference() {
			return GetRuleContexts<ReferenceContext>();
		}
		public ReferenceContext reference(int i) {
			return GetRuleContext<ReferenceContext>(i);
		}
		public ITerminalNode[] CDATA() { return GetTokens(GpxParser.CDATA); }
		public ITerminalNode CDATA(int i) {
			return GetToken(GpxParser.CDATA, i);
		}
		public ITerminalNode[] PI() { return GetTokens(GpxParser.PI); }
		public ITerminalNode PI(int i) {
			return GetToken(GpxParser.PI, i);
		}
		public ITerminalNode[] COMMENT() { return GetTokens(GpxParser.COMMENT); }
		public ITerminalNode COMMENT(int i) {
			return GetToken(GpxParser.COMMENT, i);
		}
		public RteContentContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_rteContent; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterRteContent(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitRteContent(this);
		}
	}

	public class ReferenceContext : ParserRuleContext {
		public ITerminalNode EntityRef() { return GetToken(GpxParser.EntityRef, 0); }
		public ITerminalNode CharRef() { return GetToken(GpxParser.CharRef, 0); }
		public ReferenceContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_reference; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterReference(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitReference(this);
		}
	}

	public class AttributeContext : ParserRuleContext {
		public NameParsedContext nameParsed() {
			return GetRuleContext<NameParsedContext>(0);
		}
		public ITerminalNode EQUALS() { return GetToken(GpxParser.EQUALS, 0); }
		public StringParsedContext stringParsed() {
			return GetRuleContext<StringParsedContext>(0);
		}
		public AttributeContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_attribute; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterAttribute(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitAttribute(this);
		}
	}

	public class NameParsedContext : ParserRuleContext {
		public ITerminalNode Name() { return GetToken(GpxParser.Name, 0); }
		public NameParsedContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_nameParsed; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterNameParsed(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitNameParsed(this);
		}
	}

	public class StringParsedContext : ParserRuleContext {
		public ITerminalNode STRING() { return GetToken(GpxParser.STRING, 0); }
		public StringParsedContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_stringParsed; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterStringParsed(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitStringParsed(this);
		}
	}

	public class ChardataContext : ParserRuleContext {
		public ITerminalNode TEXT() { return GetToken(GpxParser.TEXT, 0); }
		public ITerminalNode SEA_WS() { return GetToken(GpxParser.SEA_WS, 0); }
		public ChardataContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_chardata; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterChardata(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitChardata(this);
		}
	}

	public class MiscContext : ParserRuleContext {
		public ITerminalNode COMMENT() { return GetToken(GpxParser.COMMENT, 0); }
		public ITerminalNode PI() { return GetToken(GpxParser.PI, 0); }
		public ITerminalNode SEA_WS() { return GetToken(GpxParser.SEA_WS, 0); }
		public MiscContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_misc; } }
		public override void EnterRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.EnterMisc(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IGpxParserListener typedListener = listener as IGpxParserListener;
			if (typedListener != null) typedListener.ExitMisc(this);
		}
	}
}
} // namespace com.pritarix.parsers
