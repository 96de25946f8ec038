using System;
using System.Drawing;
using System.Xml.Serialization;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// A named, coloured price level. Its identity is the ID string.
	/// </summary>
	public class PriceThreshold : ISetting
	{
		#region Private Members

		/// <summary>
		/// A unique ID for the threshold. Can be used when copying etc.
		/// </summary>
		private string _ID;
		/// <summary>
		/// A label for the threshold
		/// </summary>
		private string _Name;
		/// <summary>
		/// The Price value at which the threshold must be set
		/// </summary>
		private decimal _Value;
		/// <summary>
		/// The Colour that the threshold indicator must be drawn in
		/// </summary>
		private Color _Colour;
		#endregion

		/// <summary>
		/// XmlSerializer needs this constructor. The fresh ID it creates is replaced when ID is
		/// deserialised.
		/// </summary>
		public PriceThreshold() 
		{
			_ID = Guid.NewGuid().ToString();
			_Name = String.Empty;
			_Value = 0;
			_Colour = Color.Black;
		}

		public PriceThreshold(string name, decimal value, Color colour)
		{
			_ID = Guid.NewGuid().ToString();
			_Name = name;
			_Value = value;
			_Colour = colour;
		}

		/// <summary>
		/// Keeps the given id, so the threshold stays equal to one stored under that id.
		/// </summary>
		public PriceThreshold(string id, string name,decimal value, Color colour)
		{
			_ID = id;
			_Name = name;
			_Value = value;
			_Colour = colour;
		}

		#region Public Properties  /////////////////////////////////////////////////////////
		/// <summary>
		/// A unique ID for the Price Threshold. Useful for copying purposes etc.
		/// </summary>
		public string ID
		{
			get{ return _ID; }
			set{ _ID = value; }
		}

		/// <summary>
		/// A label for the threshold
		/// </summary>
		public string Name 
		{
			get { return _Name; }
			set	{ _Name = value; }
		}

		/// <summary>
		/// The Price value at which the threshold must be set
		/// </summary>
		public decimal Value 
		{
			get { return _Value; }
			set { _Value = value; }
		}

		/// <summary>
		/// The Colour that the threshold indicator must be drawn in
		/// </summary>
		[XmlIgnore()]
		public Color Colour 
		{
			get { return _Colour; }
			set { _Colour = value; }
		}

		/// <summary>
		/// The Colour that the threshold indicator must be drawn in. For Serialisation Purposes
		/// </summary>
		public string ColourAsString
		{
			// Colour is excluded from XML and travels as this HTML string instead. Known colours
			// become names such as "Black" and others become "#RRGGBB", so alpha is not kept.
			get { return ColorTranslator.ToHtml(_Colour); }
			set	{ _Colour = ColorTranslator.FromHtml(value); }
		}
		#endregion


		#region ISetting Implementation  ////////////////////////////////////////////////////
		string ISetting.GetID()
		{
			return ID;
		}
		#endregion

		#region Overriden Methods  /////////////////////////////////////////////////////////////
		public override int GetHashCode()
		{
			// Only ID feeds the hash. Equal thresholds always share an ID, so their hashes agree.
			// A null ID throws here.
			return _ID.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(obj, null)) 
				return false;
			if (!(obj is PriceThreshold)) 
				return false;

			PriceThreshold other = (PriceThreshold) obj;
			if (_ID != other._ID)
				return false;
			if (_Name != other._Name)
				return false;
			if (_Value != other._Value)
				return false;
			// ARGB values are compared so that a named colour equals the same colour built from
			// numbers.
			if (_Colour.ToArgb() != other._Colour.ToArgb())
				return false;
			
			return true;
		}
		#endregion
		
		#region Methods  ///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// The copy keeps the ID, so it Equals the original. Its colour is rebuilt from ARGB and
		/// loses any known-colour name.
		/// </summary>
		public PriceThreshold DeepCopy()
		{
			return 
				new PriceThreshold()
					{ 
						ID = this._ID, 
						Name = this._Name, 
						Value = this._Value, 
						Colour = Color.FromArgb(_Colour.A, _Colour.R, _Colour.G, _Colour.B) 
					};
		}
		#endregion
	} 												
} // End of Namespace
