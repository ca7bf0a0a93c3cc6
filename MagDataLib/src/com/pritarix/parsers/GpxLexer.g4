/*
 * The lexer of GPX files: an XML lexer with the keywords of the GPX elements that
 * the readers take apart (rte, rtept, extensions and class) ahead of Name.
 */
lexer grammar GpxLexer;

// Outside a tag
COMMENT     : '<!--' .*? '-->' ;
CDATA       : '<![CDATA[' .*? ']]>' ;
DTD         : '<!' .*? '>' -> skip ;
EntityRef   : '&' Name ';' ;
CharRef     : '&#' DIGIT+ ';'
            | '&#x' HEXDIGIT+ ';'
            ;
SEA_WS      : (' ' | '\t' | '\r'? '\n')+ ;

OPEN        : '<' -> pushMode(INSIDE) ;
XMLDeclOpen : '<?xml' S -> pushMode(INSIDE) ;
SPECIAL_OPEN: '<?' Name -> more, pushMode(PROC_INSTR) ;

TEXT        : ~[<&]+ ;

// Inside a tag
mode INSIDE;

CLOSE         : '>' -> popMode ;
SPECIAL_CLOSE : '?>' -> popMode ;
SLASH_CLOSE   : '/>' -> popMode ;
SLASH         : '/' ;
EQUALS        : '=' ;
STRING        : '"' ~[<"]* '"'
              | '\'' ~[<']* '\''
              ;
RteName        : 'rte' ;
RtePtName      : 'rtept' ;
ExtensionsName : 'extensions' ;
ClassName      : 'class' ;
Name          : NameStartChar NameChar* ;
S             : [ \t\r\n] -> skip ;

fragment HEXDIGIT : [a-fA-F0-9] ;
fragment DIGIT    : [0-9] ;
fragment NameChar : NameStartChar
                  | '-' | '_' | '.' | DIGIT
                  | '\u00B7'
                  | '\u0300'..'\u036F'
                  | '\u203F'..'\u2040'
                  ;
fragment NameStartChar : [:a-zA-Z]
                       | '\u2070'..'\u218F'
                       | '\u2C00'..'\u2FEF'
                       | '\u3001'..'\uD7FF'
                       | '\uF900'..'\uFDCF'
                       | '\uFDF0'..'\uFFFD'
                       ;

// Inside a processing instruction <? ... ?>
mode PROC_INSTR;

PI     : '?>' -> popMode ;
IGNORE : . -> more ;
