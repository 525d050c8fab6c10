/*
 * Base for database tree nodes: holds a key fixed at construction and adds string overloads of
 * union, intersection and subtraction. Each overload parses its text into a tree through
 * DatabaseFactory, then calls the node-based overload that subclasses implement.
 */
using System;
//some abstractions that can be added to or changed

namespace BRIMENIX.RuleBased
{
    public abstract class AbstractDatabaseNode : DatabaseNode
    {
        private String key;

        /// <summary>
        /// The key is stored as given; nothing checks it for null or duplicates.
        /// </summary>
        public AbstractDatabaseNode(String k)
        {
            this.key = k;
        }

        public String GetKey()
        {
            return this.key;
        }

        public abstract DatabaseNode Union(DatabaseNode db);
        public abstract DatabaseNode Intersection(DatabaseNode db);
        public abstract DatabaseNode Subtract(DatabaseNode result);
        public abstract DatabaseNode CloneIndividual();
        public abstract DatabaseNode DeepClone();
        public abstract bool NodeEquals(DatabaseNode other);
        public abstract bool TrySubtract(DatabaseNode foreignNode);

        /// <summary>
        /// Parses on every call; collection nodes throw ArgumentException when the parsed root's
        /// key differs from this key.
        /// </summary>
        public DatabaseNode Union(String dbString)
        {
            return Union(DatabaseFactory.MakeDatabase(dbString));
        }

        public DatabaseNode Intersection(String dbStr)
        {
            return Intersection(DatabaseFactory.MakeDatabase(dbStr));
        }

        public DatabaseNode Subtract(String dbString)
        {
            return Subtract(DatabaseFactory.MakeDatabase(dbString));
        }
    }
}
