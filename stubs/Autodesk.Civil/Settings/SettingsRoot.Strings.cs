// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the alignment and profile settings of a document.
using System;
using System.Linq;
using Autodesk.Civil.ApplicationServices;
namespace Autodesk.Civil.Settings
{
    public partial class SettingsRoot
    {
        /// <summary>
        /// The settings of one kind of road object (SettingsAlignment, SettingsProfile); their
        /// default styles and label sets are the first of their kind in the drawing.
        /// </summary>
        public T GetSettings<T>() where T : class
        {
            var styles = CivilDocument.Of(this).Styles;
            if (typeof(T) == typeof(SettingsAlignment))
                return new SettingsAlignment(styles.AlignmentStyles.FirstOrDefault(), styles.LabelSetStyles.AlignmentLabelSetStyles.FirstOrDefault()) as T;
            if (typeof(T) == typeof(SettingsProfile))
                return new SettingsProfile(styles.ProfileStyles.FirstOrDefault(), styles.LabelSetStyles.ProfileLabelSetStyles.FirstOrDefault()) as T;
            throw new NotSupportedException(typeof(T).Name);
        }
    }
}
