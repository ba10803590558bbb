using Autodesk.REX.Framework;
using RoadDataModel.Road;
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Represents base for all creation strategies.
    /// </summary>
    
    public abstract class BFactory
        : BExtensionObject
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the BFactory class.
        /// </summary>
        /// <param name="extension">A reference to extension object. </param>
        public BFactory(BExtension extension)
            : base(extension)
        {
        }
        #endregion

        #region Methods
        #region Public Methods

        /// <summary>
        /// Creates a representive model for provided parameter <paramref name="road"/>.
        /// </summary>
        /// <param name="road">A road on which the model will be created.</param>
        /// <returns>A true if the creation was successful. Otherwise return false.</returns>
        public abstract bool Create(RoadPart road);
        /// <summary>
        /// Updates a representive model for provided parameter <paramref name="road"/>.
        /// </summary>
        /// <param name="road">A road, that provides the correct source of semantical information.</param>
        /// <returns>A true if the update was successful. Otherwise return false.</returns>
        public abstract bool Update(RoadPart road);

        /// <summary>
        /// Updates a representive model for provided parameter <paramref name="bridge"/>.
        /// </summary>
        /// <param name="bridge">A current version of bridge (containing old shapes, materials, ...), that should be updated.</param>
        /// <returns>A true if the update was successful. Otherwise return false.</returns>
        public abstract bool Update(BBridge bridge);

        /// <summary>
        /// Creates a representive model for provided parameter <paramref name="bridge"/>.
        /// </summary>
        /// <param name="bridge">A bridge on which the representation will be created.</param>
        /// <returns>A true if the creation was successful. Otherwise return false.</returns>
        public abstract bool Create(BBridge bridge);
        #endregion

        #endregion
    }
}
