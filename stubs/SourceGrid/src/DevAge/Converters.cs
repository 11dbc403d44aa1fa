// Stand-in for DevAge.ComponentModel (outside library, not served here): the number and date
// converters that format a cell's value for display and parse typed or pasted text back, and the
// value-type/converter pair every cell editor is built on.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevAge.ComponentModel.Converter
{
	/// <summary>Formats a number with a .NET format string ("#####0.000") and parses text into the number type.</summary>
	public class NumberTypeConverter : TypeConverter
	{
		private readonly Type numberType;
		private readonly string format;

		public NumberTypeConverter(Type numberType, string format)
		{
			this.numberType = numberType;
			this.format = format;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			var text = value as string;
			if (text == null) return base.ConvertFrom(context, culture, value);
			culture = culture ?? CultureInfo.CurrentCulture;
			const NumberStyles floatStyle = NumberStyles.Float | NumberStyles.AllowThousands;
			object number;
			if (numberType == typeof(decimal)) number = decimal.Parse(text, floatStyle, culture);
			else if (numberType == typeof(double) || numberType == typeof(float)) number = double.Parse(text, floatStyle, culture);
			else number = long.Parse(text, NumberStyles.Integer | NumberStyles.AllowThousands, culture);
			return System.Convert.ChangeType(number, numberType, culture);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			var formattable = value as IFormattable;
			if (destinationType == typeof(string) && formattable != null)
				return formattable.ToString(format, culture ?? CultureInfo.CurrentCulture);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>Formats a DateTime with a format string and parses text with the given parse formats.</summary>
	public class DateTimeTypeConverter : TypeConverter
	{
		private readonly string[] parseFormats;
		private readonly DateTimeStyles styles;

		public DateTimeTypeConverter(string format) : this(format, new[] { format }, DateTimeStyles.AllowWhiteSpaces)
		{
		}

		public DateTimeTypeConverter(string format, string[] parseFormats, DateTimeStyles dateTimeStyles)
		{
			Format = format;
			this.parseFormats = parseFormats;
			styles = dateTimeStyles;
		}

		internal string Format { get; }

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			var text = value as string;
			if (text == null) return base.ConvertFrom(context, culture, value);
			return DateTime.ParseExact(text.Trim(), parseFormats, culture ?? CultureInfo.CurrentCulture, styles);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is DateTime)
				return ((DateTime)value).ToString(Format, culture ?? CultureInfo.CurrentCulture);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}

namespace DevAge.ComponentModel.Validator
{
	/// <summary>A value type with the TypeConverter that shows and parses it; the base of the cell editors.</summary>
	public class ValidatorTypeConverter
	{
		public ValidatorTypeConverter(Type valueType)
		{
			ValueType = valueType;
			TypeConverter = TypeDescriptor.GetConverter(valueType);
		}

		internal Type ValueType { get; }

		public TypeConverter TypeConverter { get; set; }

		/// <summary>The text shown for a value: the converter's format, or the value's own text.</summary>
		internal string ValueToDisplayString(object value)
		{
			if (value == null) return "";
			try
			{
				return TypeConverter.ConvertToString(null, CultureInfo.CurrentCulture, value);
			}
			catch (Exception)
			{
				return value.ToString();
			}
		}

		/// <summary>Converts edited text or an edited object into the value type; false when it is not a valid value.</summary>
		internal bool TryObjectToValue(object edited, out object value)
		{
			value = null;
			try
			{
				var text = edited as string;
				if (text != null && ValueType != typeof(string))
					value = TypeConverter.ConvertFromString(null, CultureInfo.CurrentCulture, text);
				else
					value = edited;
				if (value != null && !ValueType.IsInstanceOfType(value))
					value = System.Convert.ChangeType(value, ValueType, CultureInfo.CurrentCulture);
				return value != null;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
