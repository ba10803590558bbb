/*
 * Ties a serializable element category to a category-type struct T. Each instance creates its own
 * default T and exposes it through the interface.
 */
using System;
using System.Drawing;
namespace REX.Bridges.Common.Bridge.ElementCategory
{
    [Serializable()]
    public class BElementCategory<T> : BElementCategory
       where T : struct, IBElementCategoryType
    {
        private IBElementCategoryType _ElementCategoryType;
        public BElementCategory(string text, string id, Image image)
            : base(text, id, image)
        {
            _ElementCategoryType = new T();
        }
        /// <summary>
        /// The copy constructors reuse the source's text and id, and may swap in a different image.
        /// </summary>
        public BElementCategory(BElementCategory category)
            : this(category.Text, category.Id, category.Image)
        {
        }
        public BElementCategory(BElementCategory category, Image image)
            : this(category.Text, category.Id, image)
        {
        }
        public override string ToString()
        {
            string ns = typeof(T).Namespace;
            string cl = typeof(T).FullName;
            // Cuts the namespace plus 18 more characters from T's full name, then removes the
            // nested-type '+' separators. A shorter name makes Substring throw. The result has the
            // form "{name=Text}".
            cl = cl.Substring(ns.Length + 18);
            cl = cl.Replace("+", "");
            return string.Format("{0}={1}","{"+cl, this.Text+"}");
        }
        public override IBElementCategoryType ElementCategoryType
        {
            get { return _ElementCategoryType; }
        }
    }
}
