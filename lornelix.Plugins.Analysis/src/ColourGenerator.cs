using System;
using System.Collections;
using System.Drawing;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// A static class containing helpful functions
	/// for generating colours - for charts and
	/// other stuff too.
	/// </summary>
	public class ColourGenerator
	{
		private ColourGenerator()
		{
		}

		public static byte Red   = 0;
		public static byte Green = 1;
		public static byte Blue  = 2;

		/// <summary>
		/// This is the total channel travel for the full gradient: four legs of 255 each. Red to
		/// Blue goes red, yellow, green, cyan, blue.
		/// </summary>
		public static int Range = 255 * 4;

		public static int Up   = 0;
		public static int Down = 1;

		/// <summary>
		/// A fixed seed gives the same colour sequence on every run, so charts get repeatable
		/// colours.
		/// </summary>
		public static Random rand = new Random(1);
		/// <summary>
		/// Per-key lists of colours already issued. Entries are never removed, so they grow for the
		/// life of the process.
		/// </summary>
		public static Hashtable colourKeys = new Hashtable();

		// -------------------------------------------------------------
		//	GenerateColourGradient
		// -------------------------------------------------------------
		#region GenerateColourGradient
		/// <summary>
		/// Generates a gradiant between two colours, which can be handy.
		///
		/// If you pass me Red for the beginning colour and Blue for
		/// the end my response will be a colour array that starts
		/// at Red, makes its way through yellow, green and cyan, to end
		/// at Blue.
		/// 
		/// I will throw an ArgumentException if you pass me two identical
		/// start and end colours, a colour other than Red, Green or Blue,
		/// or a number of colours that is not greater than 0.
		/// </summary>
		/// <param name="startColour">The start colour</param>
		/// <param name="endColour">The end colour</param>
		/// <param name="numColours">The number of colours to generate</param>
		/// <returns>The gradient</returns>
		public static Color[] GenerateColourGradient(Color startColour,
			Color endColour , int numColours) 
		{
			// Color equality also compares whether the colour is named. Only Color.Red,
			// Color.Green and Color.Blue pass; Color.FromArgb(255,0,0) is rejected.
			if (startColour == endColour)
				throw new ArgumentException("startColour cannot be the " + "same as endColour");
			if (startColour != Color.Red && startColour != Color.Green && startColour != Color.Blue)
				throw new ArgumentException("startColour must be Red, " + "Green or Blue", "startColour");
			if (endColour != Color.Red && endColour != Color.Green && endColour != Color.Blue)
				throw new ArgumentException("endColour must be Red, " + "Green or Blue", "endColour");
			if (numColours <= 0)
				throw new ArgumentException("numColours must be greater " + "than 0");
			Color[] gradient = new Color[numColours];
			if (numColours == 1) 
			{
				gradient[0] = startColour;
				return gradient;
			}

			// This is the channel movement per step. It uses integer division, so the remainder is
			// dropped. For 5 colours the step is 1020/4 = 255, giving red, yellow, green, cyan,
			// blue. For 4 colours the step is 340.
			int amount		= Range / (numColours - 1);
			int direction	= Up;
			int index		= 0;
			int start		= startColour.R;
			int mid			= startColour.G;
			int end			= startColour.B;
			int first		= -1;
			int second		= -1;
			int third		= -1;
			int[] colors	= new int[3];


			// colors[] is arranged so that index 0 is the start channel and index 2 is the end
			// channel. first, second and third record where R, G and B sit, so that the FromArgb
			// call below can put them back in order.
			if (startColour == Color.Red) 
			{
				colors[0] = start;
				first = 0;
				if (endColour == Color.Blue) 
				{
					colors[1] = mid;
					colors[2] = end;
					second = 1;
					third = 2;
				} 
				else 
				{
					colors[1] = end;
					colors[2] = mid;
					third = 1;
					second = 2;
				}
			} 
			else if (startColour == Color.Green) 
			{
				colors[0] = mid;
				second = 0;
				if (endColour == Color.Red) 
				{
					colors[1] = end;
					colors[2] = start;
					first = 2;
					third = 1;
				} 
				else 
				{
					colors[1] = start;
					colors[2] = end;
					third = 2;
					first = 1;
				}
			} 
			else 
			{
				colors[0] = end;
				third = 0;
				if (endColour == Color.Red) 
				{
					colors[1] = mid;
					colors[2] = start;
					first = 2;
					second = 1;
				} 
				else 
				{
					colors[1] = start;
					colors[2] = mid;
					second = 2;
					first = 1;
				}
			}
			// First and last colours are predefined
			gradient[0] = startColour;
			// Index through colours.
			for (int a = 1; a < numColours - 1; a++) 
			{
				// Jump to the next colour until we reach
				// the target colour.
				for (int i = amount; i > 0;) 
				{
					// If the last colour was changing to a higher colour value
					// then we are jumping to the middle colour.
					if (direction == Up) 
					{
						// Calculate the number that will get us to 255.
						int left = (255 - colors[index + 1]);
						// Any step left over after a channel reaches 255 carries into the next
						// leg, so one step can cross a corner of the colour cube.
						if (i > left) 
						{
							colors[index + 1] = 255;
							i -= left;
							direction = Down;
						} 
						else 
						{
							colors[index + 1] += i;
							i = 0;
							if (colors[index + 1] == 255) direction = Down;
						}
					} 
					else 
					{
						// Calculate the number that will get the number to 0.
						int left = colors[index];
						// When a channel reaches 0, index moves on and the next channel becomes
						// the one that rises. index+1 never goes past 2 because the total travel
						// is capped at Range.
						if (i > left) 
						{
							colors[index] = 0;
							i -= left;
							direction = Up;
							index++;
						} 
						else 
						{
							colors[index] -= i;
							i = 0;
							if (colors[index] == 0) 
							{
								direction = Up;
								index++;
							}
						}
					}
				}
				gradient[a] = Color.FromArgb(colors[first], colors[second], colors[third]);
			}
			// The last colour is set explicitly, because dropped remainders can leave the stepped
			// value short of endColour.
			gradient[numColours - 1] = endColour;
			return gradient;
		}
		#endregion

		// -------------------------------------------------------------
		//	GenerateRandomColours
		// -------------------------------------------------------------
		#region GenerateRandomColours(int numColours)
		/// <summary>
		/// Overload of GenerateRandomColours that takes the number of Colours.
		/// </summary>
		/// <param name="numColours">The number of colours to generate</param>
		/// <returns>Colour[]</returns>
		public static Color[] GenerateRandomColours(int numColours)
		{
			return GenerateRandomColours(numColours, null);
		}
		#endregion

		#region GenerateRandomColours(int numColours, object cKey)
		/// <summary>
		/// Overload of GenerateRandomColours that takes the number of Colours and a key
		/// whose colours must not repeat.
		/// </summary>
		/// <param name="numColours">The number of colours to generate</param>
		/// <returns>Colour[]</returns>
		public static Color[] GenerateRandomColours(int numColours, object cKey)
		{
			// A negative numColours throws OverflowException when the array is created. Zero gives
			// an empty array.
			Color[] colours = new Color[numColours];
			for(int i = 0; i < numColours; i++)
			{
				colours[i] = GenerateRandomColour(cKey);
			}
			return colours;
		}
		#endregion
		
		// -------------------------------------------------------------
		//	GenerateRandomColour		
		// -------------------------------------------------------------
		#region GenerateRandomColour()
		/// <summary>
		/// Generates a completely Random Colour.
		/// </summary>
		/// <returns> A Random Colour</returns>
		public static Color GenerateRandomColour()
		{
			return GenerateRandomColour(null);
		}
		#endregion

		#region GenerateRandomColour(object cKey)
		public static Color GenerateRandomColour(object cKey)
		{
			if(cKey == null)
			{
				return Color.FromArgb(rand.Next(256),rand.Next(256),rand.Next(256));
			}
			else
			{
				// With a key, each colour returned is unique for that key. Without one, colours
				// may repeat.
				ArrayList colours = (ArrayList)colourKeys[cKey];

				if(colours == null)
				{
					colours = new ArrayList();
					colourKeys.Add(cKey, colours);
				}
				Color c;
				// Colours are redrawn until an unused one is found. This takes longer as a key's
				// list fills up, and Contains is a linear scan.
				do
				{
					c = Color.FromArgb(rand.Next(256),rand.Next(256),rand.Next(256));
				}while(colours.Contains(c));
				
				colours.Add(c);

				return c;
			}
		}
		#endregion	
	}
}
