using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.BridgeSpecific;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Grillages;
using REX.Bridges.Common.Bridge.ParameterSet;
using REX.Bridges.Common.Designer;
using REX.Bridges.Common.Exceptions;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.ParameterDependency;
using REX.Bridges.Common.ParameterDependency.ActionEventArgs;
using ElementCategory = REX.Bridges.Common.Bridge.ElementCategory;

namespace REX.DBridgesBoxGirder.Bridge
{
	/// <summary>
	/// This class is used to capture all of the elements of the bridge.
	/// </summary>
	[Serializable]
	public class Bridge : BBridgeSimple
	{

        #region Sketch Images

        /// <summary>
        /// Sketch images for the fixed deck and roadway categories. They are read from resources
        /// once for each bridge instance.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Deck_Flat = Resources.Images.BElementCategoryImages.NoSlopeDeck;

        private System.Drawing.Image m_sketchImage_Deck_VariableHeight = Resources.Images.BElementCategoryImages.TwoSlopesDeck;
       
        private System.Drawing.Image m_sketchImage_Roadway_ConstantHeight = Resources.Images.BElementCategoryImages.ConstantHeightRoadway;

        private System.Drawing.Image m_sketchImage_Roadway_VariableHeight = Resources.Images.BElementCategoryImages.VariableHeightRoadway;

        #endregion

        #region Category combo images

        /// <summary>
        /// Images for the category selection list, looked up by GetCategoryComboImage.
        /// </summary>
        private System.Drawing.Image m_categoryComboImage_Slope_Super_NoSlope = Resources.Images.BElementCategory._1_deck_noslope;

        private System.Drawing.Image m_categoryComboImage_Slope_Super_TwoSlopes = Resources.Images.BElementCategory._1_deck_2slope;

       private System.Drawing.Image m_categoryComboImage_Roadway_ConstantHeight = Resources.Images.BElementCategory._3_roadway_constantHeight;

       private System.Drawing.Image m_categoryComboImage_Roadway_VariableHeight = Resources.Images.BElementCategory._3_roadway_variableHeight;

        #endregion

        internal Bridge(Extension extension)
            : this(extension, true)
        {
        }   

		/// <summary>
		/// Used to create a new bridge based on the extension and on whether parameter value changes are notified or not.
		/// </summary>
        /// <param name="extension">The extension that will be associated with the bridge</param>
		/// <param name="notifyParameterValueChanged">True to initialize the elements; otherwise default elements are added</param>
		internal Bridge(Extension extension, bool notifyParameterValueChanged) : base(extension, notifyParameterValueChanged)
		{
			// The collections must exist before either branch adds to them.
			InitializeCollections();
			if (notifyParameterValueChanged)
			{				
				// Only with notifications on are the elements set up through InitializeElements.
				InitializeElements();
			}
			else
			{
				// Without notifications a fixed default set is added directly: two abutments, then
				// one deck, roadway, barrier and pier.
				_Abutments.AddNew();
				_Abutments.AddNew();
				
				_Decks.AddNew();
				_Roadways.AddNew();
				_Barriers.AddNew();
				_Piers.AddNew();
			}
		}

		//deserialization constructor
		protected Bridge(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}       

        /// <summary>
        /// Used to get the vertical offset of the bearings from the Profile Grade Line based on the station and skew.
        /// </summary>
        /// <param name="station">Station to check</param>
        /// <param name="skewAngle">Skew angle to check</param>
        /// <returns>The offset from the profile grade line for the given station and skew</returns>
        public override double GetBearingVerticalOffsetFromPGL(double station, double skewAngle)
        {
            //take the base class deck offset
            double offset = base.GetBearingVerticalOffsetFromPGL(station, skewAngle);

            //check if this is on a variable height deck, if so subtract the bottom height of the cross section as well
            if (GetElementOrDefault<BMassDeck>(station).Categories.Contains(ElementCategory.BElementCategory.Deck.Type.VariableHeight))
            {
                // On a variable height deck the bearings sit lower by the bottom height of the
                // cross section at this station and skew. For example, a base offset of 1.20 with
                // a HeightBottom of 0.30 gives 0.90. Other decks keep the base offset.
                var crossSection = RoadWrapper.GetCrossSection(station, skewAngle);
                offset -= crossSection.HeightBottom;
            }
            return offset;
        }

		/// <summary>
		/// The name of the bridge type
		/// </summary>
		public override string BridgeTypeName
		{
			get { return Resources.Strings.Bridge.BridgeTypeName; }
		}

        /// <summary>
        /// Used to create a deck
        /// </summary>
        /// <returns>A box girder deck</returns>
        protected override BMassDeck CreateDeck()
        {
            // Every deck this bridge creates is a box girder deck.
            return new BoxGirderDeck(this);
        }

        /// <summary>
        /// Used to create a roadway (default is variable height)
        /// </summary>
        /// <returns>A variable height roadway</returns>
        protected override BMassRoadway CreateRoadway()
        {
            // New roadways start as variable height, whatever the deck is.
            BMassRoadway roadway = new BMassRoadway(this);
            roadway.Update(BElementCategory.Roadway.Type.VariableHeight);
            return roadway;
        }

        /// <summary>
        /// Used to preset any invalid abutment categories
        /// </summary>
        /// <param name="abutment">Abutment to check</param>
        protected override void PresetInvalidCategoriesForAbutment(REX.Bridges.Common.Bridge.BAbutment abutment)
        {
            base.PresetInvalidCategoriesForAbutment(abutment);
        }

        /// <summary>
        /// Used to preset any invalid pier categories
        /// </summary>
        /// <param name="pier">Pier to check</param>
        protected override void PresetInvalidCategoriesForPier(BPier pier)
        {
            base.PresetInvalidCategoriesForPier(pier);
        }

        /// <summary>
        /// Used to preset any invalid roadway categories
        /// </summary>
        /// <param name="roadway">Roadway to check</param>
        protected override void PresetInvalidCategoriesForRoadway(BMassRoadway roadway)
        {
            //check whether the first deck has variable height and preset the roadway categories accordingly
            if (Decks[0].Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
            {
                // Only the first deck is checked, so Decks must hold at least one deck here. A
                // variable height deck pairs with the variable height roadway type; any other deck
                // pairs with constant height.
                roadway.PresetInvalidCategories(false, REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Roadway.Type.VariableHeight);
            }
            else
            {
                roadway.PresetInvalidCategories(false, REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Roadway.Type.ConstantHeight);
            }
        }

        /// <summary>
        /// Gets the deck category image based on the slope (or not) of the underside of the superstructure, used when categories cannot be switched due to its default category.
        /// </summary>
        /// <param name="deck">Deck to check</param>
        /// <returns>The image to show that the deck is immutable in terms of category</returns>
        public override Image GetDeckCategoryImage(BMassDeck deck)
        {
            // Flat is tested first, so a deck holding both categories shows the flat sketch. A
            // deck holding neither gets null.
            if (deck.Categories.Contains(ElementCategory.BElementCategory.Deck.Type.Flat))
            {
                return m_sketchImage_Deck_Flat;
            }
            else if (deck.Categories.Contains(ElementCategory.BElementCategory.Deck.Type.VariableHeight))
            {
                return m_sketchImage_Deck_VariableHeight;
            }
            return null;
        }

        /// <summary>
        /// Gets the roadway category image based on its default state, used when categories cannot be switched.
        /// </summary>
        /// <param name="roadway">Roadway to check</param>
        /// <returns>The image to show that the roadway is immutable in terms of category</returns>
        public override Image GetRoadwayCategoryImage(BMassRoadway roadway)
        {
            // ConstantHeight is tested first, so it wins if both are present. A roadway holding
            // neither gets null.
            if (roadway.Categories.Contains(ElementCategory.BElementCategory.Roadway.Type.ConstantHeight))
            {
                return m_sketchImage_Roadway_ConstantHeight;
            }
            else if (roadway.Categories.Contains(ElementCategory.BElementCategory.Roadway.Type.VariableHeight))
            {
                return m_sketchImage_Roadway_VariableHeight;
            }
            return null;
        }

        /// <summary>
        /// Gets a list of categories that are supported for a certain element type
        /// </summary>
        /// <param name="bElementType">Element type to check</param>
        /// <param name="categoryType">Category type to check</param>
        /// <returns>List of categories that are supported</returns>
        public override List<BElementCategory> GetSupportedCategoriesForElementType(Type bElementType, IBElementCategoryType categoryType)
        {
            List<BElementCategory> list = new List<BElementCategory>();

            // The branches are tested in order with IsAssignableFrom, so a subtype takes the first
            // branch whose base type matches. A support asked for the NoSlope category type may
            // only be NoSlope.
            if (typeof(BSupport).IsAssignableFrom(bElementType) && categoryType.Equals(BElementCategory.Slope.Sub.NoSlope.ElementCategoryType))
            {
                list.Add(BElementCategory.Slope.Sub.NoSlope);
                return list;

            }
            else if (typeof(BMassDeck).IsAssignableFrom(bElementType) && categoryType.Equals(BElementCategory.Deck.Type.ConstantHeight.ElementCategoryType))
            {
                // For decks, the ConstantHeight category type offers Flat and VariableHeight, not
                // ConstantHeight itself.
                list.Add(BElementCategory.Deck.Type.Flat);
                list.Add(BElementCategory.Deck.Type.VariableHeight);

                return list;
            }
            else if(typeof(BGirder).IsAssignableFrom(bElementType))
            {
                // Girders get an empty list, so no category is offered for any category type.
                return list;
            }
            else if (typeof(BHaunch).IsAssignableFrom(bElementType))
            {
                // Haunches get an empty list as well.
                return list;
            }
            else
            {
                // Only types and category types not handled above fall through to the base rules.
                return base.GetSupportedCategoriesForElementType(bElementType, categoryType);
            }
        }

        /// <summary>
        /// Gets the images that will be shown in the selectable category list when the user is changing categories.
        /// </summary>
        /// <param name="cat">Category to check</param>
        /// <returns>The category's image</returns>
        public override Image GetCategoryComboImage(BElementCategory cat)
        {
            if (cat.Equals(ElementCategory.BElementCategory.Deck.Type.Flat))
            {
                return m_categoryComboImage_Slope_Super_NoSlope;
            }
            else if (cat.Equals(ElementCategory.BElementCategory.Deck.Type.VariableHeight))
            {
                return m_categoryComboImage_Slope_Super_TwoSlopes;
            }
            else if (cat.Equals(ElementCategory.BElementCategory.Roadway.Type.ConstantHeight))
            {
                return m_categoryComboImage_Roadway_ConstantHeight;
            }
            else if (cat.Equals(ElementCategory.BElementCategory.Roadway.Type.VariableHeight))
            {
                return m_categoryComboImage_Roadway_VariableHeight;
            }
            // Categories other than the four deck and roadway types use the base images.
            return base.GetCategoryComboImage(cat);
        }

        /// <summary>
        /// Gets the visible text for a the given item name, which is defined in resources.
        /// </summary>
        /// <param name="itemName">Item name to check</param>
        /// <returns>The text that can appear in the messagebox</returns>
        public override string GetVisibleItemText(string itemName)
        {
            string itemText = null;
            // A null or empty name skips the lookup here. ResourceManager.GetString returns null
            // for a missing key, which then falls back to the base.
            if (!string.IsNullOrEmpty(itemName))
            {
                itemText = Resources.Strings.Bridge.ResourceManager.GetString(itemName);
            }

            // An empty resource string is treated like a missing one, so the base text is used.
            if (string.IsNullOrEmpty(itemText))
            {
                itemText = base.GetVisibleItemText(itemName); ;
            }

            return itemText;
        }

        protected override string GetValidationTextNotEnoughSpaceForOnSupportElementSetDetails(REX.Bridges.Common.Bridge.BElement set, double spAvailableOnSupport, double spAvailableUnderDeck,
            REX.Bridges.Common.Bridge.IBParameter NOfElementsParameter, REX.Bridges.Common.Bridge.IBParameter ElementDistanceParameter, 
            REX.Bridges.Common.Bridge.IBParameter ElementWidthParameter, REX.Bridges.Common.Bridge.BSupport Support)
        {
            // Returned as is for any set that is not a bearing pedestal set.
            string error = "TEXT NOT SET!!";


            if (set is REX.Bridges.Common.Bridge.BBearingPedestalSet)
            {
                // This builds a symbolic formula for the length the set takes up: (n-1) gaps of
                // spacing plus one element width. For example, 3 elements spaced 1.5 apart, each
                // 0.4 wide, need (3-1)*1.5+0.4 = 3.4.
                string formula = string.Format("({0}-1)*{1}+{2}", NOfElementsParameter.Symbol, ElementDistanceParameter.Symbol, ElementWidthParameter.Symbol);

                error = string.Format(REX.Bridges.Common.Resources.Strings.Validation.ValidationError_NotEnoughSpaceForOnSupportElementSetDetails_Expl, 
                    formula, BParameter<IBLength>.DisplayFormatValue(this.Extension, spAvailableOnSupport), BParameter<IBLength>.DisplayFormatValue(this.Extension, spAvailableUnderDeck));


                // A blank line separates the explanation from the advice that names the support.
                error += System.Environment.NewLine + System.Environment.NewLine;

                error += string.Format(Resources.Strings.Validation.ValidationError_NotEnoughSpaceForOnSupportElementSetDetails_Advice, 
                    Support.Name, REX.Bridges.Common.Resources.Strings.Validation.ValidationError_NotEnoughSpaceForBearingsAdvice);
            }

            return error;
        }
    }


}
