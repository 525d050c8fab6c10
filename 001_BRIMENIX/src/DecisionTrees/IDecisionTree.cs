/*
 * Defines the node types of a decision tree that is walked by recursion: each branch node tests
 * the shared value store and hands it to one child, until an action leaf does its work. Decision
 * picks between two children, TrinaryDecision picks among three, and Action ends the walk.
 * Children come from the constructor or the properties and must be in place before MakeDecision
 * runs. The same dictionary instance is passed down the whole path, so each test or action sees
 * whatever earlier nodes put in it.
 */
using System;
using System.Collections.Generic;

namespace BRIMENIX.DecisionTrees
{
    /// <summary>
    /// As the name implies, this is the base object for the Decision Tree system.
    /// In short, DecisionNode's are placed at each node in the tree.
    /// Each class extending DecisionNode determines how the path is constructed.
    /// </summary>
    public interface DecisionNode
    {
        void MakeDecision (Dictionary<string,object> valueStore);
    }

    public abstract class Decision : DecisionNode
    {
        /// <summary>
        /// Either child may be null, and MakeDecision then throws only when the test selects that
        /// side.
        /// </summary>
        private DecisionNode trueNode, falseNode;

        public DecisionNode TrueNode
        {
            get {
                return trueNode;
            }
            set {
                trueNode = value;
            }
        }

        public DecisionNode FalseNode
        {
            get {
                return falseNode;
            }
            set {
                falseNode = value;
            }
        }

        /// <summary>
        /// Leaves both children null, so TrueNode and FalseNode must be assigned before the first
        /// MakeDecision.
        /// </summary>
        public Decision (){
        }

        public Decision (DecisionNode trueNode, DecisionNode falseNode)
        {
            TrueNode = trueNode;
            FalseNode = falseNode;
        }

        protected abstract bool Test(Dictionary<string,object> valueStore);

        public void MakeDecision (Dictionary<string,object> valueStore)
        {
            // Exactly one child is visited per call, so a walk follows a single path to a leaf;
            // nodes wired into a cycle without an action would recurse until the stack overflows.
            if (Test (valueStore))
                TrueNode.MakeDecision (valueStore);
            else
                FalseNode.MakeDecision (valueStore);
        }
    }

    public abstract class TrinaryDecision : DecisionNode
    {
        private DecisionNode trueNode, falseNode, indeterminateNode;

        public DecisionNode TrueNode
        {
            get {
                return trueNode;
            }
            set {
                trueNode = value;
            }
        }

        public DecisionNode FalseNode
        {
            get {
                return falseNode;
            }
            set {
                falseNode = value;
            }
        }

        public DecisionNode IndeterminateNode
        {
            get {
                return indeterminateNode;
            }
            set {
                indeterminateNode = value;
            }
        }

        public TrinaryDecision (){
        }

        public TrinaryDecision (DecisionNode trueNode, DecisionNode falseNode, DecisionNode indeterminateNode)
        {
            TrueNode = trueNode;
            FalseNode = falseNode;
            IndeterminateNode = indeterminateNode;
        }

        protected enum TRINARY
        {
            TRUE,
            FALSE,
            INDETERMINATE
        }

        protected abstract TRINARY Test(Dictionary<string,object> valueStore);

        public void MakeDecision (Dictionary<string,object> valueStore)
        {
            // Each enum value has its own case, so every declared result reaches a child; a value
            // cast from outside the enum matches no case and the call returns without visiting any
            // node.
            switch(Test(valueStore))
            {
            case TRINARY.TRUE:
                TrueNode.MakeDecision(valueStore);
                break;
            case TRINARY.FALSE:
                FalseNode.MakeDecision(valueStore);
                break;
            case TRINARY.INDETERMINATE:
                IndeterminateNode.MakeDecision(valueStore);
                break;
            }
        }
    }

    /// <summary>
    /// All actions in the Decision tree extend this object.
    /// </summary>
    public abstract class Action : DecisionNode
    {
        protected Action ()
        {
        }

        /// <summary>
        /// As a leaf, this node ends the walk once DoAction returns, because an action holds no
        /// children to pass the store on to.
        /// </summary>
        public void MakeDecision (Dictionary<string,object> valueStore)
        {
            DoAction(valueStore);
        }
        protected abstract void DoAction(Dictionary<string,object> valueStore);
    }
}
