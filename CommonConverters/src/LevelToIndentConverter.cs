/*
 * Turns a tree item's integer nesting level into a left-only Thickness of level times IndentSize,
 * for use as a margin in one-way WPF bindings. Instance hands out one shared converter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CommonConverters
{
	public class LevelToIndentConverter : IValueConverter
	{
		private static LevelToIndentConverter _instance;

		public static LevelToIndentConverter Instance
		{
			get
			{
				// Only reached if Instance was set to null; the static constructor has already
				// filled it.
				if (_instance == null)
				{
					_instance = new LevelToIndentConverter();
				}
				return _instance;
			}
			set
			{
				_instance = value;
			}
		}

		static LevelToIndentConverter()
		{
			Instance = new LevelToIndentConverter();
		}

		public double IndentSize
		{
			get
			{
				return fIndentSize;
			}
			set
			{
				fIndentSize = value;
			}
		}

		private double fIndentSize = 19; // this is the width of a standard treeview expander glyph plus a tiny margin


		public object Convert(object o, Type type, object parameter, CultureInfo culture)
		{
			// The unboxing cast needs a boxed int; level 2 gives a left margin of 38.
			return new Thickness((int)o * fIndentSize, 0, 0, 0);
		}

		public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
