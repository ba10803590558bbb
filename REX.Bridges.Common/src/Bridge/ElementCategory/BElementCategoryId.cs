/*
 * Groups fixed GUID strings that identify element category types: abutment types, bearing-wall
 * slopes and barrier types. They are nested in abstract classes with protected constructors, so a
 * path such as Abutment.Type.NoWings works like a namespace.
 */
namespace REX.Bridges.Common.Bridge.ElementCategory
{
    public abstract class BElementCategoryId
    {
        protected BElementCategoryId() { }
        public abstract class Abutment
        {
            protected Abutment(){ }
            public abstract class Type
            {
                public const string NoWings = "80494ac2-cdde-484a-a461-dd010e9f995b";
                public const string WithWings = "9c551c98-99c9-4bd2-ae75-50591f059646";
                protected Type() { }
            }
            public abstract class BearingWallCrossSectionSlope
            {
                public const string Flat = "9addc61f-76ed-450b-8cdb-0fb9ef156580";
                public const string Sloped = "053959e5-067d-4806-b4c3-e758152448d3";
                protected BearingWallCrossSectionSlope() { }
            }
        }
        public abstract class Barrier
        {
            protected Barrier() { }
            public abstract class Type
            {
                /// <summary>
                /// The barrier IDs use upper case, unlike the abutment IDs, so case-sensitive
                /// comparisons must use them exactly as written.
                /// </summary>
                public const string Sloped = "95782C0C-24E5-49c9-8531-10290F836D69";
                public const string Unsloped = "E4FFBB73-30BF-4973-BC5B-B2945F01C866";
                protected Type() { }
            }
        }
    }
}
