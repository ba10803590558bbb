/*
 * Groups the road, deck, haunch and a list of barriers, serialized as child elements, with each
 * barrier as a repeated Barrier element. The copy constructor copies each part and each barrier
 * through their own copy constructors. GetShape picks one part by SectionShapeCategory, using the
 * first and last barriers for the left and right categories. Count leaves out the haunch, while
 * Scale includes it.
 */
namespace BrinoZa.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    [XmlType("SuperStructure")]
    public class SuperStructureDescriptor : Descriptor
    {
        #region Fields
        private DeckDescriptor _deck;
        private HaunchDescription _haunch;
        private RoadDescriptor _road;
        private List<BarrierDescriptor> _barriers;
        #endregion Fields

        #region Constructors
        public SuperStructureDescriptor()
        {
            Road = new RoadDescriptor();
            Deck = new DeckDescriptor();
            Haunch = new HaunchDescription();
            Barriers = new List<BarrierDescriptor>();
        }

        /// <summary>
        /// The source's Road, Deck, Haunch and Barriers must all be non-null.
        /// </summary>
        public SuperStructureDescriptor(SuperStructureDescriptor source)
        {
            Road = new RoadDescriptor(source.Road);
            Deck = new DeckDescriptor(source.Deck);
            Haunch = new HaunchDescription(source.Haunch);
            Barriers = new List<BarrierDescriptor>();
            foreach (var barrier in source.Barriers)
            {
                Barriers.Add(new BarrierDescriptor(barrier));
            }
        }
        #endregion Constructors

        #region Properties
        [XmlElement("Road")]
        public RoadDescriptor Road
        {
            get
            {
                return _road;
            }
            set
            {
                _road = value;
            }
        }

        [XmlElement("Deck")]
        public DeckDescriptor Deck
        {
            get
            {
                return _deck;
            }
            set
            {
                _deck = value;
            }
        }

        [XmlElement("Barrier")]
        public List<BarrierDescriptor> Barriers
        {
            get
            {
                return _barriers;
            }
            set
            {
                _barriers = value;
            }
        }

        [XmlElement("Haunch")]
        public HaunchDescription Haunch
        {
            get
            {
                return _haunch;
            }
            set
            {
                _haunch = value;
            }
        }

        /// <summary>
        /// Counts the deck, the road and the barriers; the haunch is not included. Example: a deck
        /// and a road with two barriers give 4.
        /// </summary>
        [XmlIgnore]
        public int Count
        {
            get
            {
                return (_deck == null ? 0 : 1) + (_road == null ? 0 : 1) + (_barriers != null ? _barriers.Count : 0);
            }
        }
        #endregion Properties

        #region Methods
        public override Descriptor Clone()
        {
            return new SuperStructureDescriptor(this);
        }

        /// <summary>
        /// The body is empty, so BridgeDescriptor.Clear leaves the superstructure unchanged.
        /// </summary>
        public void Clear()
        {
        }

        /// <summary>
        /// With one barrier, both barrier categories return the same object; with no barriers, both
        /// return null. Barriers itself must be non-null.
        /// </summary>
        public DescriptorWithOffset GetShape(SectionShapeCategory category)
        {
            switch (category)
            {
                case SectionShapeCategory.Deck:
                    return Deck;
                case SectionShapeCategory.Road:
                    return Road;
                case SectionShapeCategory.LeftBarrier:
                    return Barriers.FirstOrDefault();
                case SectionShapeCategory.RightBarrier:
                    return Barriers.LastOrDefault();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every part and the barrier list must be non-null.
        /// </summary>
        public override void Scale(double scale)
        {
            Deck.Scale(scale);
            Haunch.Scale(scale);
            Road.Scale(scale);
            foreach (var item in Barriers)
            {
                item.Scale(scale);
            }
        }
        #endregion Methods
    }
}
