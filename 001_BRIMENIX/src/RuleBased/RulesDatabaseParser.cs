namespace BRIMENIX.RuleBased
{

using System;
using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;



[System.CodeDom.Compiler.GeneratedCode("ANTLR", "3.4")]
[System.CLSCompliant(false)]
public class RulesDatabaseParser : Parser
{
	internal static readonly string[] tokenNames = new string[] {
		"<invalid>", "<EOR>", "<DOWN>", "<UP>", "ESC_SEQ", "EXPONENT", "FLOAT", "HEX_DIGIT", "ID", "INT", "OCTAL_ESC", "STRING", "UNICODE_ESC", "'('", "')'", "','"
	};
    public const int EOF=-1;
    public const int T__13=13;
    public const int T__14=14;
    public const int T__15=15;
    public const int ESC_SEQ=4;
    public const int EXPONENT=5;
    public const int FLOAT=6;
    public const int HEX_DIGIT=7;
    public const int ID=8;
    public const int INT=9;
    public const int OCTAL_ESC=10;
    public const int STRING=11;
    public const int UNICODE_ESC=12;

    public RulesDatabaseParser(ITokenStream input)
    	: this(input, new RecognizerSharedState())
    {
    }
    public RulesDatabaseParser(ITokenStream input, RecognizerSharedState state)
    	: base(input, state)
    {
		OnCreated();
    }
        

    public override string[] TokenNames {
		get { return RulesDatabaseParser.tokenNames; }
    }

    public override string GrammarFileName {
		get { return "/Users/user/ANTLR Projects/RulesDatabase/RulesDatabase.g"; }
    }


    [System.Diagnostics.Conditional("ANTLR_TRACE")]
	protected virtual void OnCreated() {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
	protected virtual void EnterRule(string ruleName, int ruleIndex) {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
	protected virtual void LeaveRule(string ruleName, int ruleIndex) {}

    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_database() {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_database() {}

    // $ANTLR start "database"
    // RulesDatabase.g:18:1: database returns [DatabaseNode root] : n= node EOF ;
    [GrammarRule("database")]
    public DatabaseNode database()
    {
    		EnterRule_database();
    		EnterRule("database", 1);
    		TraceIn("database", 1);

    	DatabaseNode root = null;

    	DatabaseNode n = default(DatabaseNode);
    	try { DebugEnterRule(GrammarFileName, "database");
		DebugLocation(18, 7);

    	try 
    	{
    	    // RulesDatabase.g:19:2: (n= node EOF )
    	    DebugEnterAlt(1);
    	    // RulesDatabase.g:19:4: n= node EOF
    	    {
    	    	DebugLocation(19, 5);
    	    	PushFollow(Follow._node_in_database416);
    	    	n = node();
    	    	PopFollow();
    	    	DebugLocation(19, 8);
    	    	Match(input, EOF, Follow._EOF_in_database418);

    	    }

    	    root = n;
    	          

    	}
    	catch (RecognitionException re)
    	{
    		ReportError(re);
    		Recover(input,re);
    	}
    	finally
    	{
        }
        DebugLocation(22, 7);
        } finally { DebugExitRule(GrammarFileName, "database"); }
        
        	TraceOut("database", 1);
        	LeaveRule("database", 1);
        	LeaveRule_database();
        return root;
    }
    // $ANTLR end "database"

    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_node() {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_node() {}

    // $ANTLR start "node"
    // RulesDatabase.g:27:1: node returns [DatabaseNode node] : i= ID nt= node_tail[$i.text] ;
    [GrammarRule("node")]
    private DatabaseNode node()
    {
    		EnterRule_node();
    		EnterRule("node", 2);
    		TraceIn("node", 2);

    	DatabaseNode node = null;

    	IToken i = default(IToken);
    	DatabaseNode nt = default(DatabaseNode);
    	try { DebugEnterRule(GrammarFileName, "node");
		DebugLocation(27, 15);

    	try 
    	{
    	    // RulesDatabase.g:28:2: (i= ID nt= node_tail[$i.text] )
    	    DebugEnterAlt(1);
    	    // RulesDatabase.g:28:4: i= ID nt= node_tail[$i.text]
    	    {
    	    	DebugLocation(28, 5);
    	    	i=(IToken)Match(input,ID,Follow._ID_in_node442);
    	    	DebugLocation(29, 3);
    	    	PushFollow(Follow._node_tail_in_node444);
    	    	nt = node_tail((i!=null?i.Text:null));
    	    	PopFollow();
    	    	DebugLocation(30, 3);
    	    	node = nt;

    	    }

    	}
    	catch (RecognitionException re)
    	{
    		ReportError(re);
    		Recover(input,re);
    	}
    	finally
    	{
        }
        DebugLocation(31, 2);
        } finally { DebugExitRule(GrammarFileName, "node"); }
        
        	TraceOut("node", 2);
        	LeaveRule("node", 2);
        	LeaveRule_node();
        return node;
    }
    // $ANTLR end "node"

    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_node_tail() {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_node_tail() {}

    // $ANTLR start "node_tail"
    // RulesDatabase.g:33:1: node_tail[string name] returns [DatabaseNode node] : (i= INT | f= FLOAT | s= STRING | '(' l= node_list ')' | );
    [GrammarRule("node_tail")]
    private DatabaseNode node_tail(string name)
    {
    		EnterRule_node_tail();
    		EnterRule("node_tail", 3);
    		TraceIn("node_tail", 3);

    	DatabaseNode node = null;

    	IToken i = null;
    	IToken f = null;
    	IToken s = null;
    	List<DatabaseNode> l = default(List<DatabaseNode>);
    	try { DebugEnterRule(GrammarFileName, "node_tail");
		DebugLocation(33, 50);

    	try 
    	{
    	    // RulesDatabase.g:35:2: (i= INT | f= FLOAT | s= STRING | '(' l= node_list ')' | )
    	    int alt1 = 5;
    	    try { DebugEnterDecision(1, decisionCanBacktrack[1]);
    	    switch ( input.LA(1) ) 
    	    {
    	    case INT:
    	    	{
    	        alt1 = 1;
    	        }
    	        break;
    	    case FLOAT:
    	    	{
    	        alt1 = 2;
    	        }
    	        break;
    	    case STRING:
    	    	{
    	        alt1 = 3;
    	        }
    	        break;
    	    case 13:
    	    	{
    	        alt1 = 4;
    	        }
    	        break;
    	    case EOF:
    	    case 14:
    	    case 15:
    	    	{
    	        alt1 = 5;
    	        }
    	        break;
    	    	default:
    	    	    NoViableAltException nvae_d1s0 =
    	    	        new NoViableAltException("", 1, 0, input);

    	    	    DebugRecognitionException(nvae_d1s0);
    	    	    throw nvae_d1s0;
    	    }

    	    } finally { DebugExitDecision(1); }
    	    switch (alt1) 
    	    {
    	        case 1 :
    	            DebugEnterAlt(1);
    	            // RulesDatabase.g:35:4: i= INT
    	            {
    	            	DebugLocation(35, 4);
    	            	i=(IToken)Match(input,INT,Follow._INT_in_node_tail468);
    	            	DebugLocation(35, 9);
    	            	node = new IntDatabaseNode(name, int.Parse((i!=null?i.Text:null)));

    	            }
    	            break;
    	        case 2 :
    	            DebugEnterAlt(2);
    	            // RulesDatabase.g:36:4: f= FLOAT
    	            {
    	            	DebugLocation(36, 5);
    	            	f=(IToken)Match(input,FLOAT,Follow._FLOAT_in_node_tail478);
    	            	DebugLocation(37, 3);
    	            	node = new FloatDatabaseNode(name, float.Parse((f!=null?f.Text:null), System.Globalization.CultureInfo.InvariantCulture));

    	            }
    	            break;
    	        case 3 :
    	            DebugEnterAlt(3);
    	            // RulesDatabase.g:38:4: s= STRING
    	            {
    	            	DebugLocation(38, 5);
    	            	s=(IToken)Match(input,STRING,Follow._STRING_in_node_tail490);
    	            	DebugLocation(39, 3);
    	            	node = new StringDatabaseNode(name, (s!=null?s.Text:null));

    	            }
    	            break;
    	        case 4 :
    	            DebugEnterAlt(4);
    	            // RulesDatabase.g:40:4: '(' l= node_list ')'
    	            {
    	            	DebugLocation(40, 4);
    	            	Match(input,13,Follow._13_in_node_tail502);
    	            	DebugLocation(40, 9);
    	            	PushFollow(Follow._node_list_in_node_tail504);
    	            	l = node_list();
    	            	PopFollow();
    	            	DebugLocation(40, 50);
    	            	Match(input,14,Follow._14_in_node_tail506);
    	            	DebugLocation(41, 3);
    	            	node = new CollectionDatabaseNode(name, l);

    	            }
    	            break;
    	        case 5 :
    	            DebugEnterAlt(5);
    	            // RulesDatabase.g:42:4: 
    	            {
    	            	DebugLocation(42, 4);
    	            	node = new NoValueDatabaseNode(name);

    	            }
    	            break;
    	    }
    	    
    	}
    	catch (RecognitionException re)
    	{
    		ReportError(re);
    		Recover(input,re);
    	}
    	finally
    	{
        }
        DebugLocation(44, 1);
        } finally { DebugExitRule(GrammarFileName, "node_tail"); }
        
        	TraceOut("node_tail", 3);
        	LeaveRule("node_tail", 3);
        	LeaveRule_node_tail();
        return node;
    }
    // $ANTLR end "node_tail"

    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_node_list() {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_node_list() {}

    // $ANTLR start "node_list"
    // RulesDatabase.g:45:1: node_list returns [List<DatabaseNode> list] : n= node ( ',' nn= node )* ;
    [GrammarRule("node_list")]
    private List<DatabaseNode> node_list()
    {
    		EnterRule_node_list();
    		EnterRule("node_list", 4);
    		TraceIn("node_list", 4);

    	List<DatabaseNode> list = null;

    	DatabaseNode n = default(DatabaseNode);
    	DatabaseNode nn = default(DatabaseNode);
    	try { DebugEnterRule(GrammarFileName, "node_list");
		DebugLocation(45, 5);

    	try 
    	{
    	    // RulesDatabase.g:46:2: (n= node ( ',' nn= node )* )
    	    DebugEnterAlt(1);
    	    // RulesDatabase.g:46:4: n= node ( ',' nn= node )*
    	    {
    	    	DebugLocation(46, 4);
    	    	list = new List<DatabaseNode>();
    	    	DebugLocation(47, 3);
    	    	PushFollow(Follow._node_in_node_list543);
    	    	n = node();
    	    	PopFollow();
    	    	DebugLocation(47, 8);
    	    	list.Add(n);
    	    	DebugLocation(48, 3);
    	    	// RulesDatabase.g:48:4: ( ',' nn= node )*
    	    	try { DebugEnterSubRule(2);
    	    	while (true)
    	    	{
    	    	    int alt2 = 2;
    	    	    try { DebugEnterDecision(2, decisionCanBacktrack[2]);
    	    	    int LA2_0 = input.LA(1);

    	    	    if ((LA2_0 == 15))
    	    	    {
    	    	        alt2 = 1;
    	    	    }


    	    	    } finally { DebugExitDecision(2); }
    	    	    if (alt2 != 1)
    	    	        break;

    	    	    DebugEnterAlt(1);
    	    	    // RulesDatabase.g:48:6: ',' nn= node
    	    	    {
    	    	    	DebugLocation(48, 6);
    	    	    	Match(input,15,Follow._15_in_node_list554);
    	    	    	DebugLocation(48, 10);
    	    	    	PushFollow(Follow._node_in_node_list558);
    	    	    	nn = node();
    	    	    	PopFollow();
    	    	    	DebugLocation(48, 13);
    	    	    	list.Add(nn);

    	    	    }
    	    	}

    	    	} finally { DebugExitSubRule(2); }


    	    }

    	}
    	catch (RecognitionException re)
    	{
    		ReportError(re);
    		Recover(input,re);
    	}
    	finally
    	{
        }
        DebugLocation(49, 2);
        } finally { DebugExitRule(GrammarFileName, "node_list"); }
        
        	TraceOut("node_list", 4);
        	LeaveRule("node_list", 4);
        	LeaveRule_node_list();
        return list;
    }
    // $ANTLR end "node_list"

	private static readonly bool[] decisionCanBacktrack = new bool[0];

    #region Follow sets
    private static class Follow
    {
        public static readonly BitSet _node_in_database416 = new BitSet(new ulong[]{0x0UL});
        public static readonly BitSet _EOF_in_database418 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _ID_in_node442 = new BitSet(new ulong[]{0x2a40UL});
        public static readonly BitSet _node_tail_in_node444 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _INT_in_node_tail468 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _FLOAT_in_node_tail478 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _STRING_in_node_tail490 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _13_in_node_tail502 = new BitSet(new ulong[]{0x100UL});
        public static readonly BitSet _node_list_in_node_tail504 = new BitSet(new ulong[]{0x4000UL});
        public static readonly BitSet _14_in_node_tail506 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _node_in_node_list543 = new BitSet(new ulong[]{0x8002UL});
        public static readonly BitSet _15_in_node_list554 = new BitSet(new ulong[]{0x100UL});
        public static readonly BitSet _node_in_node_list558 = new BitSet(new ulong[]{0x8002UL});
    }
    #endregion


}
}
