using System.Collections.Generic;

namespace BRIMENIX.FSA
{
    /// <summary>
    /// Provides passing event to all of it's members.
    /// </summary>
    public class EventBus
    {
        /// <summary>
        /// List of FSAs to send events to.
        /// </summary>
        private List<FSA> fsaList = new List<FSA>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public EventBus()
        { }

        /// <summary>
        /// Adds fsa to list of receivers of event messages.
        /// </summary>
        /// <param name="fsa">FSA that wants to receive events.</param>
        public void AddEventListener(FSA fsa)
        {
            fsaList.Add(fsa);
        }

        /// <summary>
        /// Removes FSA from list of event receivers.
        /// </summary>
        /// <param name="fsa">FSA that no longer wants to receive events.</param>
        public void RemoveFSAListener(FSA fsa)
        {
            fsaList.Remove(fsa);
        }

        /// <summary>
        /// Passes event to list of FSAs.
        /// </summary>
        /// <param name="evt">Event to pass.</param>
        public void DoEvent(string evt)
        {
            // Listeners get the event in the order they were added. A listener must not add or
            // remove itself on this bus from inside DoEvent: changing a List<T> while foreach
            // enumerates it throws InvalidOperationException.
            foreach (FSA fsa in fsaList)
            {
                fsa.DoEvent(evt);
            }
        }
    }
}
