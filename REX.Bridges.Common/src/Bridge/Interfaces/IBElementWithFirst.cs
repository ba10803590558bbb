/*
 * Links an element to a first element. It has IsFirst and CopyFromFirst flags, a CopyDataFromFirst
 * call, a data-changed event and a method that takes a category.
 */
using REX.Bridges.Common.Bridge.ElementCategory;

namespace REX.Bridges.Common.Bridge.Interfaces
{
    public interface IBElementWithFirst
    {
        bool IsFirst { get; set; }

        bool CopyFromFirst { get; set; }

        event DBridgeDataChangedEventHandler DBridgeDataChanged;

        IBElementWithFirst FirstElement { get; set; }

        void CopyDataFromFirst();

        BElement ThisElement { get; }

        /// <param name="category"></param>
        void ForceOnDBridgeDataChanged(BElementCategory category);
    }
}
