using System;
using System.Collections.Generic;
namespace BRIMENIX.RuleBased
{
using Antlr.Runtime;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "3.4")]
[System.CLSCompliant(false)]
public class RulesPatternParser : Parser {
    internal static readonly string[] tokenNames = new string[] {
        "<invalid>", "<EOR>", "<DOWN>", "<UP>", "EXPONENT", "FLOAT", "ID", "INT", "STRING", "'!='", "'('", "')'", "','", "'<'", "'=='", "'>'"
    };
    public const int EOF=-1;
    public const int T__9=9;
    public const int T__10=10;
    public const int T__11=11;
    public const int T__12=12;
    public const int T__13=13;
    public const int T__14=14;
    public const int T__15=15;
    public const int EXPONENT=4;
    public const int FLOAT=5;
    public const int ID=6;
    public const int INT=7;
    public const int STRING=8;
    public RulesPatternParser(ITokenStream input)
    	: this(input, new RecognizerSharedState()) {
    }
    public RulesPatternParser(ITokenStream input, RecognizerSharedState state)
    	: base(input, state) {
    }
    
    
    public override string[] TokenNames {
		get { return RulesPatternParser.tokenNames; }
    }

    public override string GrammarFileName {
		get { return "/Users/developer/ANTLR Projects/RulesDatabase/RulesPattern.g"; }
    }

    
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void OnCreated () {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule(string ruleName, int ruleIndex) {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule(string ruleName, int ruleIndex) {}

    #region Rules
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_pattern () {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_pattern () {}

    // $ANTLR start "pattern"
    [GrammarRule("pattern")]
    public MatchPatternNode pattern()
    {   
        OnCreated();
        EnterRule("pattern", 1);
        TraceIn("pattern", 1);
        MatchPatternNode patternNode = default(MatchPatternNode);

        MatchPatternNode match_node1 = default(MatchPatternNode);

        	patternNode = null;

        try
    	{
            DebugEnterAlt(1);
            {
            	DebugLocation(25, 4);
            	PushFollow(Follow._match_node_in_pattern225);
            	match_node1 = match_node();
            	PopFollow();

            	DebugLocation(25, 14);
            	Match(input,EOF,Follow._EOF_in_pattern227);

            }
            patternNode = match_node1;
        }
        catch (RecognitionException re) 
    	{
    		ReportError(re);
    		Recover(input,re);
    	}
        finally 	// Rule.finallyClause
        {
        	TraceOut("pattern", 1);
        	LeaveRule("pattern", 1);
        }
        
        return patternNode;
    }
    // $ANTLR end "pattern"

		
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_match_node () {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_match_node () {}

    // $ANTLR start "match_node"
    [GrammarRule("match_node")]
    private MatchPatternNode match_node()
    {   
        OnCreated();
        EnterRule("match_node", 2);
        TraceIn("match_node", 2);
        MatchPatternNode node = default(MatchPatternNode);
        IToken id = default(IToken);
        MatchPatternNode match_node_tail2 = default(MatchPatternNode);


        try
    	{
            DebugEnterAlt(1);
            {
            	DebugLocation(32, 6);
            	id=(IToken)Match(input,ID,Follow._ID_in_match_node248);
            	DebugLocation(32, 10);
            	PushFollow(Follow._match_node_tail_in_match_node250);
            	match_node_tail2 = match_node_tail((id != null) ? id.Text : null);
            	PopFollow();

            	node = match_node_tail2;

            }

        }
        catch (RecognitionException re) 
    	{
    		ReportError(re);
    		Recover(input,re);
    	}
        finally 
    	{
            TraceOut("match_node", 2);
            LeaveRule("match_node", 2);
            LeaveRule_match_node();
        }
        return node;
    }
    // $ANTLR end "match_node"
    
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_match_node_tail () {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_match_node_tail () {}

    // $ANTLR start "match_node_tail"
    [GrammarRule("match_node_tail")]
    private MatchPatternNode match_node_tail(string name)
    {   
        OnCreated();
        EnterRule("match_node_tail", 3);
        TraceIn("match_node_tail", 3);
        MatchPatternNode node = default(MatchPatternNode);
        IToken val = default(IToken);
        ParserRuleReturnScope<IToken> operator4 = default(ParserRuleReturnScope<IToken>);
        ParserRuleReturnScope<IToken> operator6 = default(ParserRuleReturnScope<IToken>);
        ParserRuleReturnScope<IToken> operator7 = default(ParserRuleReturnScope<IToken>);
        List<MatchPatternNode> match_node_list8 = default(List<MatchPatternNode>);

        try
    	{
            int alt1 = 6;
            do 
            {
                int LA1_0 = input.LA(1);

                if ( (LA1_0 == 9 || (LA1_0 >= 13 && LA1_0 <= 15)) )
                {
                    switch ( input.LA(2) )
                    {
                    case STRING:
                        {
                        alt1 = 1;
                        }
                        break;
                    case INT:
                        {
                        alt1 = 2;
                        }
                        break;
                    case FLOAT:
                        {
                        alt1 = 3;
                        }
                        break;
                    default:
                        {
                            NoViableAltException nvae_d1s1 =
                                new NoViableAltException("", 1, 1, input);

                            DebugRecognitionException(nvae_d1s1);
                            throw nvae_d1s1;
                        }
                    }

                }
                else if ( (LA1_0 == STRING) )
                {
                    alt1 = 4;
                }
                else if ( (LA1_0 == 10) )
                {
                    alt1 = 5;
                }
                else if ( (LA1_0 == EOF || LA1_0 == 11 || LA1_0 == 12) )
                {
                    alt1 = 6;
                }
                else 
                {
                    NoViableAltException nvae_d1s0 =
                        new NoViableAltException("", 1, 0, input);

                    DebugRecognitionException(nvae_d1s0);
                    throw nvae_d1s0;
                }
            }
            while (false);

            switch (alt1)
            {
            	case 1 :
            	    DebugEnterAlt(1);
            	    {
            	    	DebugLocation(38, 4);
            	    	PushFollow(Follow._operator_in_match_node_tail274);
            	    	operator4 = @operator();
            	    	PopFollow();

            	    	DebugLocation(38, 15);
            	    	val=(IToken)Match(input,STRING,Follow._STRING_in_match_node_tail276);
            	    	DebugLocation(38, 23);
            	    	node = StringMatchPatternNode.MakeNode(name, (operator4 != null) ? input.ToString(operator4.Start, operator4.Stop) : null, (val != null) ? val.Text : null);
            	    }
            	    break;
            	case 2 :
            	    DebugEnterAlt(2);
            	    {
            	    	DebugLocation(42, 6);
            	    	PushFollow(Follow._operator_in_match_node_tail286);
            	    	operator6 = @operator();
            	    	PopFollow();

            	    	DebugLocation(42, 15);
            	    	val=(IToken)Match(input,INT,Follow._INT_in_match_node_tail288);
            	    	DebugLocation(42, 24);
            	    	node = IntMatchPatternNode.MakeNode(name, (operator6 != null) ? input.ToString(operator6.Start, operator6.Stop) : null, int.Parse((val != null) ? val.Text : null));
            	    }
            	    break;
            	case 3 :
            	    DebugEnterAlt(3);
            	    {
            	    	DebugLocation(46, 6);
            	    	PushFollow(Follow._operator_in_match_node_tail298);
            	    	operator7 = @operator();
            	    	PopFollow();

            	    	DebugLocation(46, 15);
            	    	val=(IToken)Match(input,FLOAT,Follow._FLOAT_in_match_node_tail300);
            	    	DebugLocation(46, 26);
            	    	node = FloatMatchPatternNode.MakeNode(name, (operator7 != null) ? input.ToString(operator7.Start, operator7.Stop) : null, float.Parse((val != null) ? val.Text : null, System.Globalization.CultureInfo.InvariantCulture));
            	    }
            	    break;
            	case 4 :
            	    DebugEnterAlt(4);
            	    {
            	    	DebugLocation(49, 8);
            	    	val=(IToken)Match(input,STRING,Follow._STRING_in_match_node_tail310);
            	    	DebugLocation(49, 17);
            	    	node = StringMatchPatternNode.MakeNode(name, "==", (val != null) ? val.Text : null);
            	    }
            	    break;
            	case 5 :
            	    DebugEnterAlt(5);
            	    {
            	    	DebugLocation(53, 9);
            	    	Match(input,10,Follow._10_in_match_node_tail322);

            	    	DebugLocation(53, 13);
            	    	PushFollow(Follow._match_node_list_in_match_node_tail324);
            	    	match_node_list8 = match_node_list();
            	    	PopFollow();

            	    	DebugLocation(53, 28);
            	    	Match(input,11,Follow._11_in_match_node_tail326);
            	    	DebugLocation(53, 33);
            	    	node = new CollectionMatchPatternNode(name, match_node_list8);
            	    }
            	    break;
            	case 6 :
            	    DebugEnterAlt(6);
            	    {
            	    	DebugLocation(57, 4);
            	    	node = AnyValuePatternNode.MakeNode(name);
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
            TraceOut("match_node_tail", 3);
            LeaveRule("match_node_tail", 3);
            LeaveRule_match_node_tail();
        }
        return node;
    }
    // $ANTLR end "match_node_tail"
    
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_operator () {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_operator () {}

    // $ANTLR start "operator"
    [GrammarRule("operator")]
    private ParserRuleReturnScope<IToken> @operator()
    {   
        OnCreated();
        EnterRule("operator", 4);
        TraceIn("operator", 4);
        ParserRuleReturnScope<IToken> retval = new ParserRuleReturnScope<IToken>();
        retval.Start = input.LT(1);

        try
        {
            DebugEnterAlt(1);
            {
            	DebugLocation(62, 3);
            	if ( input.LA(1) == 9 || (input.LA(1) >= 13 && input.LA(1) <= 15) )
            	{
            	    input.Consume();
            	    state.errorRecovery = false;
            	}
            	else 
            	{
            	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	    DebugRecognitionException(mse);
            	    throw mse;
            	}


            }

            retval.Stop = input.LT(-1);


        }
        catch (RecognitionException re) 
    	{
    		ReportError(re);
    		Recover(input,re);
    	}
        finally 
    	{
            TraceOut("operator", 4);
            LeaveRule("operator", 4);
            LeaveRule_operator();
        }
        return retval;
    }
    // $ANTLR end "operator"
    
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void EnterRule_match_node_list () {}
    [System.Diagnostics.Conditional("ANTLR_TRACE")]
    protected virtual void LeaveRule_match_node_list () {}

    // $ANTLR start "match_node_list"
    [GrammarRule("match_node_list")]
    private List<MatchPatternNode> match_node_list()
    {   
        OnCreated();
        EnterRule("match_node_list", 5);
        TraceIn("match_node_list", 5);
        List<MatchPatternNode> nodes = default(List<MatchPatternNode>);
        MatchPatternNode n = default(MatchPatternNode);
        MatchPatternNode n1 = default(MatchPatternNode);

        	nodes = new List<MatchPatternNode>();
        	
        try
    	{
            DebugEnterAlt(1);
            {
            	DebugLocation(75, 7);
            	PushFollow(Follow._match_node_in_match_node_list385);
            	n = match_node();
            	PopFollow();

            	nodes.Add(n);
            	DebugLocation(76, 3);
            	bool more = true;
            	while (more)
            	{
            	    int alt2 = 2;
            	    try 
            	    {
            	    	DebugEnterDecision(2, false);
            	    	int LA2_0 = input.LA(1);

            	    	if ( (LA2_0 == 12) )
            	    	{
            	    	    alt2 = 1;
            	    	}


            	    }
            	    finally 
            	    {
            	    	DebugExitDecision(2);
            	    }
            		switch (alt2) 
            		{
            		case 1 :
            		    DebugEnterAlt(1);
            		    {
            		    	DebugLocation(77, 8);
            		    	Match(input,12,Follow._12_in_match_node_list396);
            		    	DebugLocation(79, 4);
            		    	PushFollow(Follow._match_node_in_match_node_list400);
            		    	n1 = match_node();
            		    	PopFollow();

            		    	nodes.Add(n1);

            		    }
            		    break;

            		default:
            		    more = false;
            		    break;
            	    }
            	}

            }

        }
        catch (RecognitionException re) 
    	{
    		ReportError(re);
    		Recover(input,re);
    	}
        finally 
    	{
            TraceOut("match_node_list", 5);
            LeaveRule("match_node_list", 5);
            LeaveRule_match_node_list();
        }
        return nodes;
    }
    // $ANTLR end "match_node_list"
    #endregion

    private static readonly bool[] decisionCanBacktrack = new bool[0];

    #region Follow sets
    private static class Follow
    {
        public static readonly BitSet _match_node_in_pattern225 = new BitSet(new ulong[]{0x0UL});
        public static readonly BitSet _EOF_in_pattern227 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _ID_in_match_node248 = new BitSet(new ulong[]{0xE700UL});
        public static readonly BitSet _match_node_tail_in_match_node250 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _operator_in_match_node_tail274 = new BitSet(new ulong[]{0x100UL});
        public static readonly BitSet _STRING_in_match_node_tail276 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _operator_in_match_node_tail286 = new BitSet(new ulong[]{0x80UL});
        public static readonly BitSet _INT_in_match_node_tail288 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _operator_in_match_node_tail298 = new BitSet(new ulong[]{0x20UL});
        public static readonly BitSet _FLOAT_in_match_node_tail300 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _STRING_in_match_node_tail310 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _10_in_match_node_tail322 = new BitSet(new ulong[]{0x40UL});
        public static readonly BitSet _match_node_list_in_match_node_tail324 = new BitSet(new ulong[]{0x800UL});
        public static readonly BitSet _11_in_match_node_tail326 = new BitSet(new ulong[]{0x2UL});
        public static readonly BitSet _match_node_in_match_node_list385 = new BitSet(new ulong[]{0x1002UL});
        public static readonly BitSet _12_in_match_node_list396 = new BitSet(new ulong[]{0x40UL});
        public static readonly BitSet _match_node_in_match_node_list400 = new BitSet(new ulong[]{0x1002UL});
    }
    #endregion
}
}
