using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common
{
    /// <summary>
    /// Defines Property Names for objects in the Bridge Extension.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
	public abstract class BPropertyName
    {
        /// <summary>
        /// Defines Property Names for Bridges in the Revit Dependent Custom Bridge DataModel.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public abstract class Bridge
        {
            /// <summary>
            /// Defines Property Names for Bridge in the Bridge Extension.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BBridge
            {
				/// <summary>
				/// The Road End Station for the Bridge.
				/// </summary>
				public const string RoadEndStation = "RoadEndStation";
				/// <summary>
				/// The Road Start Station for the Bridge.
				/// </summary>
				public const string RoadStartStation = "RoadStartStation";
				/// <summary>
				/// The Revit Ids for the Bridge.
				/// </summary>
				public const string RevitIdsPropertyName = "RevitIds";
				
				/// <summary>
				/// The Id of the Bridge.
				/// </summary>
				public const string Id = "Id";
				
				/// <summary>
				/// The BridgeExtensionDescription of the Bridge.
				/// </summary>
				public const string BridgeExtensionDescription = "BridgeExtensionDescription";

				/// <summary>
				/// The IsImperial of the Bridge.
				/// </summary>
				public const string IsImperial = "IsImperial";
			}

			/// <summary>
			/// Defines Property Names for Mass Element in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BMassElement
            {
				/// <summary>
				/// The Join Element Id of the Mass Element.
				/// </summary>
				public const string JoinElementId = "JoinElementId";
			}

			/// <summary>
			/// Defines Property Names for Element Sets in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BElementSet
            {
				/// <summary>
				/// The Elements of the ElementSet.
				/// </summary>
				public const string ElementsPropertyName = "Elements";
			}

			/// <summary>
			/// Defines Property Names for Element On Support in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
			public abstract class BOnSupportElement
			{
				/// <summary>
				/// The Support ID of  BOnSupportElement.
				/// </summary>
				public const string SupportID = "SupportID";
			}

			/// <summary>
			/// Defines Property Names for Element in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BElement
            {
                /// <summary>
                /// The Azimuth property name of the Element.
                /// </summary>
                public const string AzimuthPropertyName = "Azimuth";

				/// <summary>
				/// The Back Station of the Element.
				/// </summary>
				public const string BackStation = "BackStation";

				/// <summary>
				/// The Bridge of the element.
				/// </summary>
				public const string Bridge = "Bridge";

				/// <summary>
				/// The BridgeElementCategories of the Element.
				/// </summary>
				public const string Categories = "Categories";

				/// <summary>
				/// The BridgeElementCategories Ids of the Element.
				/// </summary>
				public const string CategoriesIds = "CategoriesIds";

				/// <summary>
				/// The Categories Image of the Element.
				/// </summary>
				public const string CategoriesImage = "CategoriesImage";

				/// <summary>
				/// The Civil3DId of the Element.
				/// </summary>
				public const string Civil3DId = "Civil3DId";

				/// <summary>
				/// The DisplayIndex of the Element.
				/// </summary>
				public const string DisplayIndex = "DisplayIndex";

				/// <summary>
				/// The FamilyName of the Element.
				/// </summary>
				public const string FamilyName = "FamilyName";

				/// <summary>
				/// The FamilyTypeName of the Element.
				/// </summary>
				public const string FamilyTypeName = "FamilyTypeName";

				/// <summary>
				/// The Id of the Element.
				/// </summary>
				public const string Id = "ID";

				/// <summary>
				/// The Index of the Element.
				/// </summary>
				public const string Index = "Index";

				/// <summary>
				/// The Location of the Element.
				/// </summary>
				public const string Location = "Location";

				/// <summary>
				/// The Name of the Element.
				/// </summary>
				public const string Name = "Name";

				/// <summary>
				/// The Bridge Parameters of the Element.
				/// </summary>
				public const string Parameters = "Parameters";

				/// <summary>
				/// The Previous Azimuth property name of the Element.
				/// </summary>
				public const string PreviousAzimuth = "PreviousAzimuth";

				/// <summary>
				/// The RevitId of the Element.
				/// </summary>
				public const string RevitId = "RevitId";

				/// <summary>
				/// The Side of the Element.
				/// <list type="bullet">
				/// <item> <description> Center Left </description> </item>
				/// <item> <description> Center Center </description> </item>
				/// <item> <description> Center Right </description> </item>
				/// </list>
				/// </summary>
				public const string Side = "Side";

				/// <summary>
				/// The SkewAngle of the Element.
				/// </summary>
				public const string SkewAngle = "SkewAngle";

				/// <summary>
				/// The Station of the Element.
				/// </summary>
				public const string Station = "Station";

				/// <summary>
				/// The StationCount of the Element.
				/// </summary>
				public const string StationCount = "StationCount";

				/// <summary>
				/// The CopyFromFirst of the Element.
				/// </summary>
				public const string CopyFromFirst = "CopyFromFirst";

				/// <summary>
				/// The IsFirst of the Element.
				/// </summary>
				public const string IsFirst = "IsFirst";

				/// <summary>
				/// The FirstElementId of the Element.
				/// </summary>
				public const string FirstElementId = "FirstElementID";

				/// <summary>
				/// The Height of the Element.
				/// </summary>
				public const string Height = "Height";
			}

			/// <summary>
			/// Defines Property Names for Support in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BSupport : BPropertyName.Bridge.BElement
            {
                /// <summary>
                /// The Station combo box item name of the support.
                /// </summary>
                public const string StationComboBoxItem = "StationComboBoxItem";
                /// <summary>
                /// The SkewAngle edit box item name of the support.
                /// </summary>
                public const string SkewAngleEditBoxItem = "SkewAngleEditBoxItem";
                /// <summary>
                /// The Azimuth edit box item name of the support.
                /// </summary>
                public const string AzimuthEditBoxItem = "AzimuthEditBoxItem";

                public const string DisplayGroundLevelEditBoxItem = "DisplayGroundLevelEditBoxItem";

                /// <summary>
                /// The PGL to ground distance of the support.
                /// </summary>
                public const string PGLToGroundDistance = "PGLToGroundDistance";
            }

            /// <summary>
            /// Defines Property Names for OnSupport Element in the Bridge Extension.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BSupportWithBearings 
            {
                /// <summary>
                /// The Bearings of the OnSupport Element.
                /// </summary>
                public const string BearingsPropertyName = "Bearings";
            }

            /// <summary>
            /// Defines Property Names for Parameter Element in the Bridge Extension.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BParameter
            {
                /// <summary>
                /// The Empty value
                /// </summary>
                public const string EmptyName = "Empty";

                [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
                public abstract class GroupNames
                {
                    /// <summary>
                    /// The "Dimensions" Group Name.
                    /// </summary>
                    public const string Dimensions = "Dimensions";
                    /// <summary>
                    /// The "Other" Group Name.
                    /// </summary>
                    public const string Other = "Other";
                    /// <summary>
                    /// The "General" Group Name.
                    /// </summary>
                    public const string General = "General";
                    /// <summary>
                    /// The "BearingSet" Group Name.
                    /// </summary>
                    public const string BearingSet = "BearingSet";
                    /// <summary>
                    /// The "BearingSetLeft" Group Name.
                    /// </summary>
                    public const string BearingSetLeft = "BearingSetLeft";
                    /// <summary>
                    /// The "BearingSetRight" Group Name.
                    /// </summary>
                    public const string BearingSetRight = "BearingSetRight";
                    /// <summary>
                    /// The "WingWalls" Group Name.
                    /// </summary>
                    public const string WingWalls = "WingWalls";
                    /// <summary>
                    /// The "Civil3D" Group Name.
                    /// </summary>
                    public const string Civil3D = "Civil3D";
                    /// <summary>
                    /// The "BearingPedestalDimensions" Group Name.
                    /// </summary>
                    public const string BearingPedestalDimensions = "BearingPedestalDimensions";
                    /// <summary>
                    /// The "BearingDimensions" Group Name.
                    /// </summary>
                    public const string BearingDimensions = "BearingDimensions";
                    /// <summary>
                    /// The "GirderDimensions" Group Name.
                    /// </summary>
                    public const string GirderDimensions = "GirderDimensions";
                    /// <summary>
                    /// The "GirderSet" Group Name.
                    /// </summary>
                    public const string GirderSet = "GirderSet";
                    /// <summary>
                    /// The "Haunch" Group Name.
                    /// </summary>
                    public const string Haunch = "Haunch";

                    public const string SpannedElementSet = "SpannedElementSet";
                    public const string GirderSetFront = "GirderSetFront";
                    public const string GirderSetBack = "GirderSetBack";
                }
            }

            /// <summary>
            /// Defines Property Names for ValidationRules Element in the Bridge Extension.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BBearing
            {
                /// <summary>
                /// The ValidationRules of the Bearing.
                /// </summary>
                public static readonly string ValidationRulesPropertyName = "ValidationRules";
            }
        }

        /// <summary>
        /// Defines Property Names for objects in the Common Extension.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public abstract class Extension
        {
			/// <summary>
			/// Defines Property Names for Bridge in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BExtensionChildObject
            {
				/// <summary>
				/// The Extension Parent Object Property Name for a BExtensionChildObject.
				/// </summary>
				public const string ExtensionParentObjectPropertyName = "ExtensionParentObject";

			}

			/// <summary>
			/// Defines Property Names for Extension in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BExtensionObject
            {
				/// <summary>
				/// The Extension Property Name for an BExtensionObject.
				/// </summary>
				public const string ExtensionPropertyName = "Extension";

			}

			/// <summary>
			/// Defines Property Names for Element in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BExtensionControlBridge
            {
				/// <summary>
				/// The Data layout item name of the Extension was 'Data'.
				/// </summary>
				public const string DataLayoutItemName = "Data";
				/// <summary>
				/// The Bridge layout item name of the Extension was 'BridgeLayout'.
				/// </summary>
				public const string BridgeLayoutItemName = "BridgeLayout";
				/// <summary>
				/// The Superstructure layout item name of the Extension was 'Superstructure'.
				/// </summary>
				public const string SuperstructureLayoutItemName = "Superstructure";
				/// <summary>
				/// The Decks layout item name of the Extension was 'Decks'.
				/// </summary>
				public const string DecksLayoutItemName = "Decks";
				/// <summary>
				/// The Roadways layout item name of the Extension was 'Roadways'.
				/// </summary>
				public const string RoadwaysLayoutItemName = "Roadways";
				/// <summary>
				/// The Barriers layout item name of the Extension was 'Barriers'.
				/// </summary>
				public const string BarriersLayoutItemName = "Barriers";
				/// <summary>
				/// The Girders layout item name of the Extension was 'Girders'.
				/// </summary>
				public const string GirdersLayoutItemName = "Girders";
				/// <summary>
				/// The GirderType layout item name of the Extension was 'GirderType'.
				/// </summary>
				public const string GirderTypeLayoutItemName = "GirderType";
				/// <summary>
				/// The Substructure layout item name of the Extension was 'Substructure'.
				/// </summary>
				public const string SubstructureLayoutItemName = "Substructure";
				/// <summary>
				/// The Abutments layout item name of the Extension was 'Abutments'.
				/// </summary>
				public const string AbutmentsLayoutItemName = "Abutments";
				/// <summary>
				/// The Piers layout item name of the Extension was 'Piers'.
				/// </summary>
				public const string PiersLayoutItemName = "Piers";
				/// <summary>
				/// The Bearings layout item name of the Extension was 'Bearings'.
				/// </summary>
				public const string BearingsLayoutItemName = "Bearings";

			}

            /// <summary>
            /// Defines Property Names for Element in the Bridge Extension.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BDataSerializable
            {
                /// <summary>
                /// The XML context name of the data layout item was 'DataRef'.
                /// </summary>
                public const string DataRefContextName = "DataRef";

                /// <summary>
                /// The XML value name of the bridge element was 'Bridge'.
                /// </summary>
                public const string BridgeValueName = "Bridge";

                /// <summary>
                /// The XML value name of the road host id was 'RoadHostId'.
                /// </summary>
                public const string RoadHostIdValueName = "RoadHostId";

                /// <summary>
                /// The XML value name of the road was 'Road'.
                /// </summary>
                public const string RoadValueName = "Road";

                /// <summary>
                /// The XML value name of the other was 'Other'.
                /// </summary>
                public const string OtherValueName = "Other";

            }
        }

        /// <summary>
        /// Defines Property Names for Controls in the Bridge Extension.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public abstract class Forms
        {
			/// <summary>
			/// Defines Property Names for Extension Controls in the Bridge Element.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BEditBox
            {
				/// <summary>
				/// The Units Definition Name.
				/// </summary>
				public const string UnitsDefinitionName = "UnitsDefinition";

			}

			/// <summary>
			/// Defines Property Names for Extension Controls in the Bridge Element.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BFlowLayoutPanel
            {
				/// <summary>
				/// The Stretch Name.
				/// </summary>
				public const string StretchName = "Stretch";
			}

			/// <summary>
			/// Defines Property Names for Extension Controls in the Bridge Element.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BComboBox
            {
				/// <summary>
				/// The Units Definition Name.
				/// </summary>
				public const string UnitsDefinitionName = "UnitsDefinition";

			}

			/// <summary>
			/// Defines Property Names for Document Objects View Controls.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BDataGridView
            {
                /// <summary>
                /// The DataGridView sub Control Property Name.
                /// </summary>
                public const string DataGridViewPropertyName = "DataGridView";

                /// <summary>
                /// The DataGridView SubControlCellTemplate Property Name.
                /// </summary>
                public const string CellTemplatePropertyName = "CellTemplate";
            }
        }

        /// <summary>
        /// Defines Property Names for Utilities in the Bridge Extension.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public abstract class Utilities
        {
            /// <summary>
            /// Defines Property Names for Extensions in the Bridge Element.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BEx
            {
                /// <summary>
                /// The Count name of the BEx.
                /// </summary>
                public const string CountName = "Count";

            }
        }

        /// <summary>
        /// Defines Property Names for Collections in the Bridge Extension.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public abstract class Collections
        {
			/// <summary>
			/// Defines Property Names for BridgeElementCategories in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BElementCategories
            {
				/// <summary>
				/// The ElementCategoriesHash Name.
				/// </summary>
				public const string ElementCategoriesHashName = "ElementCategoriesHash";
				/// <summary>
				/// The VisibleTypes Name.
				/// </summary>
				public const string VisibleTypesPropertyName = "VisibleTypes";
			}
        }

        /// <summary>
        /// Defines Property Names for REXContext in the Bridge Extension.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public abstract class REXContext
        {
			/// <summary>
			/// Defines Property Names for Extension in the Bridge Extension.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class Extension
            {
                /// <summary>
                /// Defines Property Names for References in the Bridge Extension.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
                public abstract class References
                {
					/// <summary>
					/// The CustomProperty Module Description Name of REX.Bridges.Common.Extension..
					/// </summary>
					public const string ModuleDescription = "REX_ModuleDescription";
				}
			}
        }
    }
}
