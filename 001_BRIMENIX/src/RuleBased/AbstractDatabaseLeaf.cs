//unified DatabaseNode insteface for collectiondatabasenodes and leave nodes

namespace BRIMENIX.RuleBased
{
    // integers, strings, and floats are valid leaf nodes
    // we don't deal with lists and can't just store these
    // as method parameters, so we handle the single object case separately
    // with this class
    //subclasses will define constructors and ToString etc
    public abstract class AbstractDatabaseLeaf : AbstractDatabaseNode
    {
        public AbstractDatabaseLeaf(string key)
            : base(key)
        {
        }

        /// <summary>
        /// A leaf has no children, so a deep clone is just a copy of itself.
        /// </summary>
        public override DatabaseNode DeepClone()
        {
            return CloneIndividual();
        }

        public override DatabaseNode Intersection(DatabaseNode db)
        {
            //if the node is the same type, intersection = clone
            //if they are different, (not even an abstractdatabaseleaf) - return null - not same
            if (this.NodeEquals(db))
                return CloneIndividual();
            return null;
        }

        //if the types are different, the union is a collectiondatabasenode
        //else it's a clone of this node
        public override DatabaseNode Union(DatabaseNode db)
        {
            if (this.NodeEquals(db))
                return CloneIndividual();

            // Leaves that are not equal are wrapped under the key plus "UNION". Two different
            // leaves with the same key make the collection constructor throw on the duplicate key.
            CollectionDatabaseNode union =
                new CollectionDatabaseNode(this.GetKey() + "UNION",
                                           new DatabaseNode[] { this.CloneIndividual(),
                                                db.CloneIndividual()});

            return union;
        }
        /// <summary>
        /// When the nodes are not equal, a copy of this leaf is returned.
        /// </summary>
        public override DatabaseNode Subtract(DatabaseNode db)
        {
            if (this.NodeEquals(db))
                return null;
            return CloneIndividual();
        }
        //foreign node is a subnode of this node - first one is not in other node
        public override bool TrySubtract(DatabaseNode foreignNode)
        {
            return this.Subtract(foreignNode) == null;
        }
    }
}
