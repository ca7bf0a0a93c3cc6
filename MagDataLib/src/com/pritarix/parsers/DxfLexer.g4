/*
 * The lexer of ASCII DXF files, a line at a time: each line is a group code or a value,
 * and becomes one token, then NEWLINE. A line that no other token takes whole is TEXT.
 */
lexer grammar DxfLexer;

INTEGER  : [ \t]* [-+]? DIGIT+ [ \t]* ;
FLOAT    : [ \t]* [-+]? (DIGIT+ ('.' DIGIT*)? | '.' DIGIT+) ([eE] [-+]? DIGIT+)? [ \t]* ;
POLYLINE : 'POLYLINE' ;
VERTEX   : 'VERTEX' ;
SEQEND   : 'SEQEND' ;
EOF_TAG  : 'EOF' ;
// an upper-case name: an entity type, a section, table or layer name
OBJECT   : [A-Z] [A-Z0-9_]* ;
// another name: a header variable such as $ACADVER, a subclass marker such as AcDbEntity
ID       : [a-zA-Z_$] [a-zA-Z0-9_$]* ;
NEWLINE  : '\r'? '\n' ;
TEXT     : ~[\r\n]+ ;

fragment DIGIT : [0-9] ;
