using System;
using System.Collections;
using System.Collections.Generic;

namespace BRIMENIX.RuleBased
{
    /// <summary>
    /// A named node whose children are stored by their keys, so keys are unique within one node.
    /// </summary>
    public class CollectionDatabaseNode : AbstractDatabaseNode
    {
        public Dictionary<string, DatabaseNode> children
            = new Dictionary<string, DatabaseNode>();

        public CollectionDatabaseNode(string key,
                         IEnumerable<DatabaseNode> c = null)
            : base(key)
        {
            // Null entries are skipped. A duplicate key throws from Dictionary.Add.
            if (c != null)
            {
                foreach (DatabaseNode node in c)
                {
                    if (node != null)
                    {
                        children.Add(node.GetKey(), node);
                    }
                }
            }
        }

        /// <summary>
        /// A shallow copy: the dictionary is new but the child objects are shared, so a change
        /// inside a child shows in both.
        /// </summary>
        public override DatabaseNode CloneIndividual()
        {
            return new CollectionDatabaseNode(this.GetKey(), children.Values);
        }

        public override String ToString()
        {
            String s = this.GetKey() + "(";

            // Children print in dictionary order, not sorted.
            foreach (DatabaseNode childNode in children.Values)
            {
                s += childNode;
                s += ", ";
            }

            // kill that last comma space
            if (children.Count > 0)
                s = s.Substring(0, s.Length - 2);
            s += ")";

            return s;
        }

        private DatabaseNode GetChildByKey(String key)
        {
            if (this.children.ContainsKey(key))
                return children[key];
            return null;
        }

        /// <summary>
        /// Copies every level, so the result shares no nodes with this one.
        /// </summary>
        public override DatabaseNode DeepClone()
        {
            List<DatabaseNode> childcopies = new List<DatabaseNode>();
            foreach (DatabaseNode child in children.Values)
                childcopies.Add(child.DeepClone());
            return new CollectionDatabaseNode(this.GetKey(), childcopies);
        }

        public override bool NodeEquals(DatabaseNode other)
        {
            // Collections match on key alone, whatever their children. A leaf and a collection
            // with the same key never match.
            return other is CollectionDatabaseNode && other.GetKey() == this.GetKey();
        }

        /// <summary>
        /// Works on a deep copy, so neither input changes. The heads must share a key, otherwise
        /// ArgumentException is thrown.
        /// </summary>
        public override DatabaseNode Union(DatabaseNode headNode)
        {
            if (this.GetKey() != headNode.GetKey())
            {
                throw new ArgumentException("Database head node " + this.GetKey()
                        + " does not match union db head node" + headNode.GetKey());
            }
            CollectionDatabaseNode DBclone
                = (CollectionDatabaseNode)this.DeepClone();

            DBclone.UnionInPlace(headNode);

            return DBclone;
        }

        public override DatabaseNode Intersection(DatabaseNode otherDB)
        {
            if (this.GetKey() != otherDB.GetKey())
            {
                throw new ArgumentException("Database head node " + this.GetKey()
                        + " does not match intersection db head node"
                        + otherDB.GetKey());
            }

            CollectionDatabaseNode DBclone
                = (CollectionDatabaseNode)this.DeepClone();

            DBclone.IntersectionInPlace(otherDB);
            return DBclone;
        }

        public override DatabaseNode Subtract(DatabaseNode otherDB)
        {
            if (GetKey() != otherDB.GetKey())
            {
                throw new System.ArgumentException("Database head node "
                        + GetKey() + " does not match intersection db head node"
                        + otherDB.GetKey());
            }

            // The deep copy is needed because TrySubtract removes children in place at every
            // level.
            CollectionDatabaseNode DBclone = (CollectionDatabaseNode)this.DeepClone();

            DBclone.SubtractInPlace(otherDB);
            return DBclone;
        }

        /// <summary>
        /// Collection children are merged recursively, starting from an empty placeholder when
        /// absent. Leaf children are added only when the key is absent, so on a clash this side's
        /// leaf is kept. Throws where the other side has a collection but this side has a leaf.
        /// </summary>
        protected void UnionInPlace(DatabaseNode unionNode)
        {
            // make sure we're not trying to union a leaf node... that probably should never happen
            if (!this.NodeEquals(unionNode))
            {
                throw new ArgumentException("Cannot union non-matching collections");
            }

            CollectionDatabaseNode cd_unionNode = (CollectionDatabaseNode)unionNode;

            foreach (DatabaseNode uChild in cd_unionNode.children.Values)
            {
                if (uChild is CollectionDatabaseNode)
                {
                    if (!this.children.ContainsKey(uChild.GetKey()))
                    {
                        // nothing in this names this, let's add a placeholder
                        this.children.Add(uChild.GetKey(),
                                          new CollectionDatabaseNode(uChild.GetKey()));    // we will eventually grab values from the union node
                    }
                    if (children[uChild.GetKey()] is CollectionDatabaseNode)
                    {
                        //found our matching Node: recurse
                        ((CollectionDatabaseNode)children[uChild.GetKey()]).UnionInPlace(uChild);
                    }
                    else // this would mean the node was a leaf node last time
                    {
                        throw new ArgumentException("Mismatch between collection node and " +
                            "value node on name " + uChild.GetKey());
                    }
                }
                else
                {
                    if (!this.children.ContainsKey(uChild.GetKey()))
                    {
                        // The leaf is copied so the result shares no leaf with the input.
                        this.children.Add(uChild.GetKey(), uChild.CloneIndividual());
                    }
                }
            }
        }

        // we know 'this' will be a collection db node, and it'll be a valid db node too.
        // common DB nodes (sections in a rule based agent) may or may not be here - its unknown
        //
        protected void IntersectionInPlace(DatabaseNode intersectNode)
        {
            // Keeps only the children whose key exists in the other node, and collections recurse.
            // Leaves are kept by key alone, and their values are not compared. A collection child
            // facing a leaf throws here.
            if (!this.NodeEquals(intersectNode))
                throw new ArgumentException("Cannot intersect non-matching collections");

            // the db we are intersecting with
            Dictionary<string, DatabaseNode> intersectChildren
                = ((CollectionDatabaseNode)intersectNode).children;
            List<DatabaseNode> removals = new List<DatabaseNode>();

            // do it on this's children so we can intersect it right
            foreach (DatabaseNode child in this.children.Values)
            {
                if (!intersectChildren.ContainsKey(child.GetKey()))
                {
                    // removals can't be a dictionary so we can avoid a
                    // kind of dictionary we can't remove from while
                    // we're iterating over its elements
                    removals.Add(child);
                    continue;
                }
                if (child is CollectionDatabaseNode)
                {
                    ((CollectionDatabaseNode)child).IntersectionInPlace(intersectChildren[child.GetKey()]);
                }
            }

            foreach (DatabaseNode r in removals)
            {
                // remove it from 'this' db
                this.children.Remove(r.GetKey());
            }
        }

        //literally remove all combinations of A in B from A.
        protected void SubtractInPlace(DatabaseNode otherDB)
        {
            // The result is ignored, so the root remains even when all its children are removed.
            this.TrySubtract(otherDB);
        }

        /// <summary>
        /// A child is removed when its TrySubtract returns true: a leaf when exactly equal, a
        /// collection when emptied. Example: a(b 1, c(d)) minus a(b 1, c(d)) removes b, empties and
        /// removes c, and then returns true. This also returns true for a node that started empty.
        /// </summary>
        public override bool TrySubtract(DatabaseNode foreignNode)
        {
            if(!this.NodeEquals(foreignNode)) //if we're not the same node, something is wrong
                return false; //return without modifying anything; do not delete this.
            
            foreach (DatabaseNode childNode in ((CollectionDatabaseNode)foreignNode).children.Values)
            {
                if (this.children.ContainsKey(childNode.GetKey())) //if i have a child
                {                                             //of my key
                    if (this.children[childNode.GetKey()].TrySubtract(childNode))
                    {   //and my value is like your value...
                        this.children.Remove(childNode.GetKey());
                        //then remove that node from any consideration
                    }
                    //else do nothing - we're subtracting a subnode, has no effect on this.
                }
                //else do nothing. if we don't have it in this node, it has no effect.
            }

            //if i return true, this node will be removed: if i've had all my children removed
            return this.children.Count == 0;
        }
    }
}
