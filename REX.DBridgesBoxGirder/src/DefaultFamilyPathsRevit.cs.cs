/*
 * Groups the default Revit family paths for box girder decks as static fields inside nested
 * abstract classes whose protected constructors keep them from being created directly. Each
 * BDefaultPathRevit receives a metric path and an imperial path. One pair serves the
 * variable-height deck and one the flat deck, and BoxGirderDeckRevit reads both when it picks a
 * family.
 */
using REX.Bridges.Common.Bridge.Revit;

namespace REX.DBridgesBoxGirder.Bridge
{
    internal abstract class DefaultFamilyPathsRevit
    {
        protected DefaultFamilyPathsRevit()
        {
            // Intentionally left empty.
        }

        public abstract class BoxGirderDeck
        {
            protected BoxGirderDeck()
            {
                // Intentionally left empty.
            }

            public abstract class InconstHeight
            {
                protected InconstHeight()
                {
                    // Intentionally left empty.
                }

                #region Fields

                /// <summary>
                /// The first argument is the metric family path and the second the imperial one;
                /// both point to a one-chamber family with two slopes.
                /// </summary>
                public static BDefaultPathRevit Single = new BDefaultPathRevit(@"BoxGirderDeck\InconstHeight Single\Metric\M_Concrete Box Girder One Chamber Two Slopes basic",
                                                                               @"BoxGirderDeck\InconstHeight Single\Imperial\I_Concrete Box Girder One Chamber Two Slopes basic");
                #endregion
            }

            public abstract class Flat
            {
                protected Flat()
                {
                    // Intentionally left empty.
                }

                #region Fields

                /// <summary>
                /// Flat decks use a three-chamber family, again given as a metric path followed by
                /// an imperial path.
                /// </summary>
                public static BDefaultPathRevit Single = new BDefaultPathRevit(@"BoxGirderDeck\Flat Single\Metric\M_Concrete Box Girder Three Chambers basic",
                                                                               @"BoxGirderDeck\Flat Single\Imperial\I_Concrete Box Girder Three Chambers basic");
                #endregion
            }
        }
    }
}
