#region usings

using REX.Bridges.Common.Extension;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

#endregion usings


namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Object for collection og messages reported by bridge elements
    /// </summary>
    /// <seealso cref="REX.Bridges.Common.Extension.BExtensionChildObject" />
    public class BElementMessages : BExtensionChildObject
    {
        #region Fields

        /// <summary>
        /// Created lazily by ElementMessagesCore and never replaced afterwards, so any cached
        /// wrapper over it stays valid.
        /// </summary>
        private List<BElementMessage> _ElementMessagesCore;
        /// <summary>
        /// A cached read-only view over the same list, not a copy, so later adds and removes show
        /// through it.
        /// </summary>
        private ReadOnlyCollection<BElementMessage> _Messages;

        #endregion Fields


        #region ctor


        /// <summary>
        /// Initializes a new instance of the <see cref="BElementMessages" /> class.
        /// </summary>
        /// <param name="bridge">The bridge object that is container of this element messages object.</param>
        public BElementMessages(BBridge bridge) : base(bridge)
        {
        }

        #endregion ctor


        #region Methods

        /// <summary>
        /// If virtual method, Adds a new element message object into the collection default implementation.
        /// </summary>
        /// <param name="element">The bridge element that produced the message.</param>
        /// <param name="param">The bridge element parameter reltaed to the message.</param>
        /// <param name="message">The message text.</param>
        /// <param name="details">The details for the message.</param>
        /// <returns>Zero based index of theadded message object.</returns>
        public virtual int Add(BElement element, IBParameter param, string message, string details)
        {
            var elementMessage = new BElementMessage(element, param, message, details);
            return AddCore(elementMessage);
        }

        /// <summary>
        /// Adds a new element message object into the collection default implementation.
        /// </summary>
        /// <param name="elementMessage">The element message object with information about the message.</param>
        /// <returns>Zero based index of theadded message object.</returns>
        protected virtual int AddCore(BElementMessage elementMessage)
        {
            // The count taken before adding equals the position the message lands at. For example,
            // with 4 messages the new one gets index 4.
            var index = Count;
            ElementMessagesCore.Add(elementMessage);
            return index;
        }

        /// <summary>
        /// Adds the additional bridge element messages core default implementation.
        /// </summary>
        /// <param name="elementMessages">The element messages.</param>
        /// <returns>Zero based index of the first object in adde message obcjects</returns>
        /// <exception cref="ArgumentNullException">Specified argument was <c>null</c> and the method does not allow argument to be <c>null</c>.</exception>
        protected virtual int AddCore(IEnumerable<BElementMessage> elementMessages)
        {
            // A null sequence is rejected. An empty one adds nothing and still returns Count,
            // which is then not a valid index.
            if (elementMessages == null) BException.ThrowArgumentNullException(BException.ArgumentName.Messages);

            // This is the index the first added message will occupy, read before any of them are
            // appended.
            int index = Count;
            var tempList = ElementMessagesCore;
            foreach (var message in elementMessages) tempList.Add(message);
            return index;
        }

        /// <summary>
        /// Removes all member object of this collection.
        /// </summary>
        public virtual void Clear()
        {
            ElementMessagesCore.Clear();
        }

        /// <summary>
        /// Gets specified number of messages objects from the specified position, if the message collecton contains
        /// specified number of elements.
        /// </summary>
        /// <param name="count">The number of message objects.</param>
        /// <returns>Read only list of element message contained in the message collection.</returns>
        public virtual ReadOnlyCollection<BElementMessage> Get(int count)
        {
            // Takes the last count messages. For example, with Count 10 and count 3 this reads
            // indices 7 to 9. A count larger than Count gives a negative index, which GetAt
            // rejects.
            return GetAt(Count - count, count);
        }

        /// <summary>
        /// Gets message object for the specified zero based index.
        /// </summary>
        /// <param name="index">Zero based index of message object.</param>
        /// <returns>Message object for the specified index.</returns>
        /// <exception cref="IndexOutOfRangeException">Zero based index is out of the range (0, <see cref="Count" />-1).</exception>
        public virtual BElementMessage GetAt(int index)
        {
            // Valid indices are 0 to Count-1, so an empty collection rejects every index.
            if (index < 0 || index > Count - 1)
                BException.ThrowIndexOutOfRanceException(BException.ArgumentName.Index, index, -1, Count);

            return ElementMessagesCore[index];
        }

        /// <summary>
        /// Gets specified number of messages objects at the specified position, if the message collecton contains
        /// specified number of elements.
        /// </summary>
        /// <param name="index">The index of a member message to return.</param>
        /// <param name="count">The number of message objects.</param>
        /// <returns>Read only list of element message from the specified position.</returns>
        /// <exception cref="IndexOutOfRangeException">Zero based specified index or range is out of the message collection count.</exception>
        public virtual ReadOnlyCollection<BElementMessage> GetAt(int index, int count)
        {
            if (index < 0 || index > Count - 1)
                BException.ThrowIndexOutOfRanceException(BException.ArgumentName.Index, index, -1, Count);

            // The range must hold at least one message and end within the collection. For example,
            // with Count 5 and index 3, count may only be 1 or 2.
            if (count < 1 || index + count > Count)
                BException.ThrowIndexOutOfRanceException(BException.ArgumentName.Count, count, 0, Count-index);

                // GetRange copies the items into a new list, so the returned collection does not
                // change when this collection changes later.
                var temp = ElementMessagesCore.GetRange(index,count);
            return temp.AsReadOnly();
        }

        /// <summary>
        /// Removes specified number of messages objects from the specified position.
        /// </summary>
        /// <param name="count">The number of message objects.</param>
        /// <returns>Read only list of element message contained in the message collection.</returns>
        public virtual ReadOnlyCollection<BElementMessage> Remove(int count)
        {
            // Removes the last count messages, with the same range rules as Get(count).
            return RemoveAt(Count - count, count);
        }

        /// <summary>
        /// Removes message object for the specified zero based index.
        /// </summary>
        /// <param name="index">Zero based index of message object.</param>
        /// <returns>Message object for the specified index.</returns>
        /// <exception cref="IndexOutOfRangeException">Zero based index is out of the range (0, <see cref="Count" />-1).</exception>
        public virtual BElementMessage RemoveAt(int index)
        {
            // Reading through GetAt first validates the index, so an out-of-range call throws
            // before anything is removed.
            var temp = GetAt(index);
            ElementMessagesCore.RemoveAt(index);
            return temp;
        }

        /// <summary>
        /// Removes specified number of messages objects at the specified position, if the message collecton contains
        /// specified number of elements.
        /// </summary>
        /// <param name="index">The index of a member message to return.</param>
        /// <param name="count">The number of message objects.</param>
        /// <returns>Read only list of element message from the specified position.</returns>
        /// <exception cref="IndexOutOfRangeException">Zero based specified index or range is out of the message collection count.</exception>
        public virtual ReadOnlyCollection<BElementMessage> RemoveAt(int index, int count)
        {
            // Validation and the returned copy both come before removal. The copy still holds the
            // removed messages after RemoveRange.
            var temp = GetAt(index, count);
            ElementMessagesCore.RemoveRange(index, count);
            return temp;
        }

        /// <summary>
        /// Returns string description for thhis object.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Used as the header line of DumpInformation.
            return GetType().Name + "; count=" + Count;
        }

        /// <summary>
        /// Gets the detail information about the messages contained in this class.
        /// </summary>
        /// <returns>Detail text of all messages in this collection.</returns>
        public string DumpInformation()
        {
            // The output is one summary line followed by one line per message, in collection
            // order.
            var sb = new StringBuilder();
            sb.AppendLine(ToString());

            foreach (var elementMessage in ElementMessagesCore)
            {
                sb.AppendLine(elementMessage.DumpInformation());
            }

            return sb.ToString();
        }

        #endregion Methods


        #region Properties

        /// <summary>
        /// Gets the bridge object which is a container of the bridge elements this object has messages for..
        /// </summary>
        /// <value>Bridge object.</value>
        public virtual BBridge Bridge { get { return ExtensionParentObject as BBridge; } }

        /// <summary>
        /// Gets the number of bridge element messages in this collection.
        /// </summary>
        public virtual int Count { get { return ElementMessagesCore.Count; } }

        /// <summary>
        /// Gets a List of bridge element messages objects.
        /// </summary>
        protected List<BElementMessage> ElementMessagesCore
        {
            get
            {
                // Lazy creation lets Count, Clear and the getters work on a new object without a
                // separate initialisation step.
                if (_ElementMessagesCore == null)
                    _ElementMessagesCore = new List<BElementMessage>();

                return _ElementMessagesCore;
            }
        }

        /// <summary>
        /// Gets a read only list of bridge element messages objects.
        /// </summary>
        public ReadOnlyCollection<BElementMessage> Messages
        {
            get
            {
                // The wrapper is built once and reused. Because the underlying list is never
                // swapped, it always reflects the current contents.
                if (_Messages == null)
                    _Messages = ElementMessagesCore.AsReadOnly();

                return _Messages;
            }
        }

        /// <summary>
        /// Gets the text for all element messages.
        /// </summary>
        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                // Numbering in the text starts at 1, while indices used by GetAt and RemoveAt
                // start at 0.
                int counter = 1;
                foreach (var message in ElementMessagesCore)
                {
                    sb.AppendLine(counter + ". " + message.Text);
                    counter++;
                }
                return sb.ToString();
            }
        }

        #endregion Properties


    }
}
