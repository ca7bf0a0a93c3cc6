/*
 * The lexer of KML files: an XML lexer with the keywords of the KML elements that the
 * readers take apart (Document, Placemark and LineString) ahead of Name, and a mode for
 * the numbers of a coordinates element.
 */
lexer grammar KmlLexer;

// Outside a tag
COMMENT     : '<!--' .*? '-->' ;
CDATA       : '<![CDATA[' .*? ']]>' ;
DTD         : '<!' .*? '>' -> skip ;
EntityRef   : '&' Name ';' ;
CharRef     : '&#' DIGIT+ ';'
            | '&#x' HEXDIGIT+ ';'
            ;
SEA_WS      : (' ' | '\t' | '\r'? '\n')+ ;

CoordinatesOpen : '<coordinates>' -> pushMode(COORDINATES) ;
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
DocumentName   : 'Document' ;
PlacemarkName  : 'Placemark' ;
LineStringName : 'LineString' ;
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

// Inside a coordinates element: x,y,z triples apart by white space
mode COORDINATES;

CoordinatesClose : '</coordinates>' -> popMode ;
NUMBER           : [-+]? (DIGIT+ ('.' DIGIT*)? | '.' DIGIT+) ([eE] [-+]? DIGIT+)? ;
COMMA            : ',' ;
COORDINATES_WS   : [ \t\r\n]+ -> skip ;

// Inside a processing instruction <? ... ?>
mode PROC_INSTR;

PI     : '?>' -> popMode ;
IGNORE : . -> more ;
