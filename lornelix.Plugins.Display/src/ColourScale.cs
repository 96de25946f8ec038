using System;
using System.Xml.Serialization;
using System.Drawing;

namespace lornelix.Plugins.Display
{
	public class ColourScale:ICloneable,IColourGetter,ISetting
	{
		
		#region ISetting Members

		string ISetting.GetID()
		{
			return this.ID;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clones this object. The clone is not linked in to this original's delegate
		/// </summary>
		/// <returns></returns>
		public ColourScale Clone()
		{
			// The clone is built from the defaults, and no handlers are attached to its Changed
			// event.
			ColourScale c=new ColourScale(this.ID,this.Name,this.Locked,_defaultValues.Min,_defaultValues.Max,this.Alpha,this.ImagePath);
			// Overrides are only carried over when unlocked, because a locked scale ignores them
			// and the Min/Max setters would throw.
			if(!this.Locked && this._overrideValues!=null)
			{
				c.Min=this._overrideValues.Min;
				c.Max=this._overrideValues.Max;
			}
			return c;
		}
		public System.Drawing.Color GetColour(double valueToScale)
		{
			
			double percentage;
			//calculate the percentage value
			long min=this.Min;
			long max=this.Max;
			// With equal bounds the range is widened by one so the division below is never by
			// zero; min=max=5 maps a value of 5 to 0.
			if(min==max){max++;}
			// Worked example: min=0, max=100 and a value of 90 give 0.9, which lands in the top
			// band with g=4*0.1*255=102.
			percentage=Convert.ToDouble(valueToScale-min)/Convert.ToDouble(max-min);
			//cap the percentage
			if(percentage>1){percentage=1;}
			if(percentage<0){percentage=0;}
			double r,g,b;
			if(percentage >= 0.75)
			{
				g = Convert.ToInt32(4 * (1 - percentage) * 255);
				r = 255;
					b = 0;
				
			}
			else if (percentage >= 0.5 && percentage < 0.75 ) 
			{
				g=255;
				r = Convert.ToInt32(2 * (percentage - 0.25) * 255);
				b = Convert.ToInt32(2 * (0.75 - percentage) * 255);
			}
			else if (percentage >= 0.25 && percentage < 0.5 ) 
			{
				g=255;
				r = Convert.ToInt32(2 * (percentage - 0.25) * 255);
				b = Convert.ToInt32(2 * (0.75 - percentage) * 255);
			}
			else 
			{
				g = Convert.ToInt32(4 * percentage * 255);
				r = 0;
				b =255;
			} 
			//  Capping
			if (r < 0) {r = 0;}		
			if (r > 255) {r = 255;}
			if (g < 0) {g = 0;}
			if (g > 255) {g = 255;}
			if (b < 0) {b = 0;}
			if (b > 255) {b = 255;}
			return System.Drawing.Color.FromArgb(Convert.ToInt32(this.Alpha),Convert.ToInt32(r),Convert.ToInt32(g),Convert.ToInt32(b));
		}
		public class ScaleRange
			{
				public long Min{get;set;}
				public long Max{get;set;}
				public ScaleRange(){}
				public ScaleRange(long min,long max)
				{
					this.Min=min;
					this.Max=max;
				}
			}
		public ScaleRange _defaultValues;
		public ScaleRange _overrideValues;
		/// <summary>
		/// Triggered when anything involved in the colour scale is changed (for example the override min/max values or a reset to default)
		/// </summary>
		public event EventHandler Changed;
		protected void OnColourScaleChanged()
		{
			if(this.Changed!=null)
			{
				this.Changed(this,new EventArgs());
			}
		}
		public void ResetToDefault()
		{
			// Dropping the override range makes Min and Max fall back to the defaults.
			this._overrideValues=null;
			this.OnColourScaleChanged();
		}
		#endregion

		#region Properties
		
		public string Name{get;set;}
		public bool Locked{get;set;}
		public string ImagePath{get;set;}
		public string ID{get;set;}
		[XmlIgnore]
		public long Min
		{
			get
			{
				//if this colour scale isn't locked and there are override values for the Min or Max
				//, override it:
				if(!this.Locked && this._overrideValues!=null)
				{
					return this._overrideValues.Min;
				}
				else
				{
					return this._defaultValues.Min;
				}
			}
			set
			{
				if(!this.Locked)
				{
					//if we don't have any min/max yet, use the default max
					if(this._overrideValues==null)
					{
						// The other bound starts at the default max, so setting Min alone
						// overrides only Min. This needs _defaultValues to have been set.
						this._overrideValues=new ScaleRange(value,this._defaultValues.Max);
						
					}
					else
					{
						this._overrideValues.Min=value;
					}
					//Treat it as a change either way
					this.OnColourScaleChanged();
				}
				else
				{
					throw new InvalidOperationException("This colour scale is locked");
				}
			}
		}
		[XmlIgnore]
		public long Max
		{
			get
			{
				//if this colour scale isn't locked and there are override values for the Min or Max
				//, override it:
				if(!this.Locked && this._overrideValues!=null)
				{
					return this._overrideValues.Max;
				}
				else
				{
					return this._defaultValues.Max;
				}
			}
			set
			{
				if(!this.Locked)
				{
					//if we don't have any min/max yet, use the default min
					if(this._overrideValues==null)
					{
						// The other bound starts at the default min, so setting Max alone
						// overrides only Max.
						this._overrideValues=new ScaleRange(this._defaultValues.Min,value);
					}
					else
					{
						this._overrideValues.Max=value;
					}
					//Treat it as a change either way
					this.OnColourScaleChanged();
				}
				else
				{
					throw new InvalidOperationException("This colour scale is locked");
				}
			}
		}
		[XmlIgnore]
		public bool IsDefault
		{
			get
			{
				return this._overrideValues==null;
			}
		}
		public byte Alpha{get;set;}
		#endregion

		#region Constructors
		/// <summary>
		/// This constructor leaves _defaultValues null, and Min, Max and Clone all read it.
		/// </summary>
		public ColourScale(){}
		public ColourScale(string id,string name,bool locked, long defaultMin,long defaultMax,byte alpha,string imagePath)
		{
			this.Name=name;
			this.ID=id;
			this.Locked=locked;
			this.ImagePath=imagePath;
			this._defaultValues=new ScaleRange(defaultMin,defaultMax);
			this.Alpha=alpha;

		}
		#endregion

		#region Methods
		public override bool Equals(object obj)
		{
			if(!(obj is ColourScale))
			{
				return false;
			}
			ColourScale other=(ColourScale)obj;
			// Min and Max compare the effective values, so a scale whose overrides equal its
			// defaults still differs because IsDefault differs. Alpha is not compared.
			return other.ID==this.ID && other.Name==this.Name && other.ImagePath==this.ImagePath && other.IsDefault==this.IsDefault && other.Max==this.Max && other.Min==this.Min && other.Locked==this.Locked;
		}
		public override int GetHashCode()
		{
			// Equal scales share an ID, so they hash alike.
			return this.ID==null?0:this.ID.GetHashCode();
		}

		#endregion


		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}

}
