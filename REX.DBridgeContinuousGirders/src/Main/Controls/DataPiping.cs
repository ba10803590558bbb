/*
 * Lets XAML attach a collection of DataPipe objects to any element; each pipe copies whatever
 * value reaches its Source into its Target whenever Source changes. Because the pipes are
 * Freezables held in a FreezableCollection, they can carry their own bindings, so a value bound
 * into Source can be bound out of Target, for example into a property that is awkward to bind
 * directly.
 */
using REX.DBridgeContinuousGirders.Main.ViewModel;
using System.Windows;

namespace REX.DBridgeContinuousGirders.Main.Controls
{
    public class DataPiping
    {
        public static readonly DependencyProperty DataPipesProperty =
            DependencyProperty.RegisterAttached("DataPipes", typeof(DataPipeCollection), typeof(DataPiping), new UIPropertyMetadata(null));

        public static void SetDataPipes(DependencyObject obj, DataPipeCollection value)
        {
            obj.SetValue(DataPipesProperty, value);
        }

        public static DataPipeCollection GetDataPipes(DependencyObject obj)
        {
            return (DataPipeCollection)obj.GetValue(DataPipesProperty);
        }
    }

    public class DataPipeCollection : FreezableCollection<DataPipe>
    {
        public DataPipeCollection() : base() { }
    }

    public class DataPipe : System.Windows.Freezable
    {
        /// <summary>
        /// Any change to Source goes through OnSourceChanged. The copy runs one way only: setting
        /// Target never writes back into Source.
        /// </summary>
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(object), typeof(DataPipe), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnSourceChanged)));
        public object Source
        {
            get { return GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DataPipe).OnSourceChanged(e);
        }

        /// <summary>
        /// Virtual so a subclass can change what is passed on. By default the new value is copied
        /// unchanged, null included.
        /// </summary>
        protected virtual void OnSourceChanged(DependencyPropertyChangedEventArgs e)
        {
            Target = e.NewValue;
        }

        public static readonly DependencyProperty TargetProperty = DependencyProperty.Register("Target", typeof(object), typeof(DataPipe), new FrameworkPropertyMetadata(null));
        public object Target
        {
            get { return GetValue(TargetProperty); }
            set { SetValue(TargetProperty, value); }
        }
        /// <summary>
        /// Freezable needs this override to create new instances when it clones or freezes a pipe.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new DataPipe();
        }
    }
}
