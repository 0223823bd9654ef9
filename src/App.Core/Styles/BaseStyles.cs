/*
 * Builds complete UI style sets from fixed fonts, sizes and colours plus two swappable colour
 * palettes. The constructor fills every font, size and default colour. GetSchema then overwrites
 * the page colours with a primary palette and the button colours with a secondary palette, each
 * chosen by a lowercase key. GetHomeSchema caches one blue-green set in a static field that all
 * callers share. The text-brightness checks compare the capitalised palette Name that the setters
 * store, so they depend on GetSchema or the setters having run.
 */
using System;

namespace App.Core.Styles
{
	public class BaseStyles
	{
		/// <summary>
		/// Protected, so instances come only from the static factories here or from subclasses;
		/// every instance starts from these defaults before palettes replace some of them.
		/// </summary>
		protected BaseStyles ()
		{
			//
			// Statusbar/Header
			//
			ColorHeaderBackground = new Color (62, 62, 62);
			ColorHeaderText = new Color (255, 255, 255);
			FontSizeHeaderTitle = 20;
			FontNameHeaderTitle = "Boing";

			//
			// Base
			//
			ColorBackgroundLayer = new Color (62, 62, 62);
			ColorBackgroundOverlay = new Color (237, 237, 237);
			ColorBackgroundLine = new Color (255, 255, 255);

			ColorBackground = new Color (87, 169, 192);
			ColorText = new Color (255, 255, 255);

			FontSizeTitle = 26;
			FontSizeSubTitle = 20;
			FontSizeText = 17;

			FontNameTitle = "Boing";
			FontNameSubTitle = "JALDALINType-Medium";
			FontNameText = "JALDALINType-Regular";

			//
			// Profile
			//
			ColorBackgroundProfile = new Color (87, 87, 86);

			//
			// Menu
			//
			ColorMenuBackground = new Color (42, 42, 41);
			ColorMenuSeparator = new Color (62, 62, 61);
			ColorMenuText = new Color (255, 255, 255);
			ColorMenuGrayText = new Color (151, 151, 151);
			MenuSeparatorHeight = 2.5f;

			FontSizeMenuNormal = 20;
			FontSizeMenuSmall = 17;
			FontNameMenuTextBoing = "Boing";
			FontNameMenuTextCALDEZOMedium = "JALDALINType-Medium";
			FontNameMenuTextCALDEZORegular = "JALDALINType-Regular";

			//
			// Button
			//
			ColorButtonBackground = new Color (158, 203, 190);
			ColorButtonBackgroundActive = new Color (114, 155, 142);
			ColorButtonIconBackground = new Color (158, 203, 190);
			ColorButtonIconBackgroundActive = new Color (158, 203, 190);	
			ColorButtonIconTint = new Color (158, 203, 190);
			ColorButtonIconTintActive = new Color (158, 203, 190);


			ColorButtonText = new Color (53, 73, 66);
			WidthButtonBorder = 2.5f;
			RadiusButtonBorder = 5f;

			FontSizeButton = 17;
			FontNameButton = "JALDALINType-Medium";

			//
			// Form
			//
			ColorFormBackground = new Color (137, 194, 211);
			ColorFormBorder = new Color (82, 116, 128);
			ColorFormText = new Color (41, 58, 63);
			WidthFormBorder = 2;

			FontSizeFormCaption = 11;
			FontSizeFormText = 17;
			FontNameFormCaption = "JALDALINType-Regular";
			FontNameFormText = "JALDALINType-Regular";
			
			//
			// Quiz
			//
			FontSizeQuiz = 20;
			FontSizeQuizSmall = 18;
			FontNameQuiz = "JALDALINType-Regular";

			FontSizeQuizResultCaption = 40;
			FontNameQuizResultCaption = "Boing";

			FontSizeQuizResultShout = 30;
			FontNameQuizResultShout = "Boing";
		}

		//
		// Components
		//
		public string PrimaryName { get; set; }
		public string SecondaryName { get; set; }
		public Color Shade1 { get; set; }
		public Color Shade2 { get; set; }
		public Color Expose1 { get; set; }
		public Color Expose2 { get; set; }
		public Color ColorHeaderBackground { get; set; }
		public Color ColorHeaderText { get; set; }
		public float FontSizeHeaderTitle { get; set; }
		public string FontNameHeaderTitle { get; set; }
		public Color ColorBackground { get; set; }
		public Color ColorText { get; set; }
		public float FontSizeTitle { get; set; }
		public float FontSizeSubTitle { get; set; }
		public float FontSizeText { get; set; }

		public string FontNameTitle { get; set; }
		public string FontNameSubTitle { get; set; }
		public string FontNameText { get; set; }
		public Color ColorBackgroundProfile { get; set; }
		public Color ColorMenuBackground { get; set; }
		public Color ColorMenuSeparator { get; set; }
		public Color ColorMenuText { get; set; }
		public Color ColorMenuGrayText { get; set; }
		public float FontSizeMenuNormal { get; set; }
		public float FontSizeMenuSmall { get; set; }
		public float MenuSeparatorHeight { get; set; }
		public string FontNameMenuTextBoing { get; set; }
		public string FontNameMenuTextCALDEZOMedium { get; set; }
		public string FontNameMenuTextCALDEZORegular { get; set; }
		public Color ColorBackgroundLayer { get; set; }
		public Color ColorBackgroundOverlay { get; set; }
		public Color ColorBackgroundLine { get; set; }
		public Color ColorButtonBackground { get; set; }
		public Color ColorButtonBackgroundActive { get; set; }
		public Color ColorButtonIconBackground { get; set; }
		public Color ColorButtonIconBackgroundActive { get; set; }
		public Color ColorButtonIconTint { get; set; }
		public Color ColorButtonIconTintActive { get; set; }
		public Color ColorButtonText { get; set; }
		public float WidthButtonBorder { get; set; }
		public float RadiusButtonBorder { get; set; }
		public float FontSizeButton { get; set; }
		public string FontNameButton { get; set; }
		public Color ColorFormBackground { get; set; }
		public Color ColorFormBorder { get; set; }
		public Color ColorFormText { get; set; }
		public float WidthFormBorder { get; set; }
		public float FontSizeFormCaption { get; set; }
		public float FontSizeFormText { get; set; }
		public string FontNameFormCaption { get; set; }
		public string FontNameFormText { get; set; }
		public float FontSizeQuiz { get; set; }
		public float FontSizeQuizSmall { get; set; }
		public string FontNameQuiz { get; set; }
		public float FontSizeQuizResultCaption { get; set; }
		public string FontNameQuizResultCaption { get; set; }
		public float FontSizeQuizResultShout { get; set; }
		public string FontNameQuizResultShout { get; set; }


		/// <summary>
		/// Filled on the first GetHomeSchema call and returned by every later one, so changing a
		/// property on the returned object changes it for every caller.
		/// </summary>
		protected static BaseStyles _defaultStyles = null;

		public static BaseStyles GetHomeSchema() {
			if (_defaultStyles == null) {
				_defaultStyles = GetSchema ("blue", "green");
			}
			return _defaultStyles;
		}
			
		/// <summary>
		/// A separate static slot, independent of the home cache; GetSchema does not fill it.
		/// </summary>
		public static BaseStyles CurrentBattleSchema { get; set; }

		/// <summary>
		/// Splits "primary-secondary" on the hyphen: "red-yellow" becomes GetSchema("red",
		/// "yellow"). A name with no hyphen or more than one, such as "red" or "red-blue-green",
		/// returns the shared home instance instead of a new one. "-red" yields an empty primary,
		/// which falls back to blue. A null name reaches Split, so callers must pass a string.
		/// </summary>
		public static BaseStyles GetSchema (string schemaName) {
			string[] names = schemaName.Split (new [] { "-" }, StringSplitOptions.None);
			if (names.Length != 2)
				return GetHomeSchema();

			return GetSchema (names [0], names [1]);
		}

		/// <summary>
		/// Returns a new instance on every call. Keys are matched case-sensitively, so "Red" falls
		/// to the defaults just as an unknown name does.
		/// </summary>
		public static BaseStyles GetSchema (string primary, string secondary)
		{
			// 
			// Primary
			//
			BaseStyles styles = new BaseStyles ();

			switch (primary) {
				case "red":
					styles.SetPrimaryColors(new Red ());
					break;

				case "green":
					styles.SetPrimaryColors(new Green ());
					break;

				case "yellow":
					styles.SetPrimaryColors(new Yellow ());
					break;

				case "brown":
					styles.SetPrimaryColors(new Brown ());
					break;

				// "blue" and any unrecognised primary share this branch.
				case "blue":
				default:
					styles.SetPrimaryColors(new Blue ());
					break;
			}

			//
			// Secondary
			//
			switch (secondary) {
				case "red":
					styles.SetSecondaryColors(new Red ());
					break;

				case "blue":
					styles.SetSecondaryColors(new Blue ());
					break;

				case "yellow":
					styles.SetSecondaryColors(new Yellow ());
					break;

				case "green":
					styles.SetSecondaryColors(new Green ());
					break;

				case "brown":
					styles.SetSecondaryColors(new Brown ());
					break;

				// An unrecognised secondary falls back to green, not blue, so ("purple", "purple")
				// gives the same colours as the home schema.
				default:
					styles.SetSecondaryColors(new Green ());
					break;
			}

			return styles;
		}

		/// <summary>
		/// Copies nine palette values. PrimaryName receives the palette's capitalised Name, for
		/// example "Blue", which IsDarkText compares against.
		/// </summary>
		public void SetPrimaryColors(ColorSchema schema) {
			PrimaryName = schema.Name;
			ColorBackground = schema.Base;
			ColorText = schema.Text;
			ColorBackgroundLayer = schema.Layer;
			ColorBackgroundLine = schema.Line;
			Shade1 = schema.Shade1;
			Shade2 = schema.Shade2;
			Expose1 = schema.Expose1;
			Expose2 = schema.Expose2;
		}


		/// <summary>
		/// The button background comes from Base. The active background and the icon background
		/// both come from Shade1, and the active icon background from Shade2. With Green as
		/// secondary, the button is (153,208,190) and (114,156,142) when active.
		/// </summary>
		public void SetSecondaryColors(ColorSchema schema) {
			SecondaryName = schema.Name;
			ColorButtonBackground = schema.Base;
			ColorButtonBackgroundActive = schema.Shade1;
			ColorButtonIconBackground = schema.Shade1;
			ColorButtonIconBackgroundActive = schema.Shade2;
			ColorButtonIconTint = schema.IconTint;
			ColorButtonIconTintActive = schema.IconTintActive;
			ColorButtonText = schema.Text;
		}

		//
		// Brightness evaluation
		//
		public bool IsBrightText() {
			return !this.IsDarkText ();
		}

		/// <summary>
		/// True only for the Green and Yellow palettes, whose Text is (0,0,0,166) instead of white.
		/// The comparison uses the capitalised Name, not the lowercase key passed to GetSchema.
		/// </summary>
		public bool IsDarkText() {
			return (this.PrimaryName == "Green" || this.PrimaryName == "Yellow");
		}

		/// <summary>
		/// The same test applied to the secondary palette, which sets ColorButtonText.
		/// </summary>
		public bool IsButtonDarkText() {
			return (this.SecondaryName == "Green" || this.SecondaryName == "Yellow");
		}


	}

	/// <summary>
	/// One colour palette. Each subclass fills in a single fixed set in its constructor, and
	/// BaseStyles copies from it field by field.
	/// </summary>
	public class ColorSchema {
		public ColorSchema()
		{

		}
		public string Name { get; set; }
		public Color Base { get; set; }
		public Color Layer { get; set; }
		public Color Line { get; set; }
		public Color Shade1 { get; set; }
		public Color Shade2 { get; set; }
		public Color Expose1 { get; set; }
		public Color Expose2 { get; set; }
		public Color Text { get; set; }
		public Color IconTint { get; set; }
		public Color IconTintActive { get; set; }
	}

	/// <summary>
	/// Layer, Line and the shades are darker steps of Base, and the Expose colours are lighter
	/// steps. For example, Expose1 is Base plus 20 per channel: (87,169,192) becomes (107,189,212).
	/// This Base equals the BaseStyles constructor default for ColorBackground.
	/// </summary>
	public class Blue : ColorSchema {
		public Blue() : base() {
			Name = "Blue";
			Base = new Color(87, 169, 192);
			Layer = new Color(74, 143, 163);
			Line = new Color(60, 117, 134);
			Shade1 = new Color(64, 126, 143);
			Shade2 = new Color(48, 94, 106);
			Expose1 = new Color(107, 189, 212);
			Expose2 = new Color(127, 209, 232);
			Text = new Color(255, 255, 255);
			IconTint = new Color(255, 255, 255, 60);
			IconTintActive = new Color(255, 255, 255, 60);

		}
	}

	public class Brown : ColorSchema {
		public Brown() : base() {
			Name = "Brown";
			Base = new Color(156, 117, 81);
			Layer = new Color(132, 99, 68);
			Line = new Color(108, 81, 56);
			Shade1 = new Color(116, 87, 60);
			Shade2 = new Color(86, 65, 45);
			Expose1 = new Color(176, 137, 101);
			Expose2 = new Color(196, 157, 121);
			Text = new Color(255, 255, 255);
			IconTint = new Color(255, 255, 255, 60);
			IconTintActive = new Color(255, 255, 255, 60);
		}
	}

	public class Green : ColorSchema {
		public Green() : base() {
			Name = "Green";
			Base = new Color(153, 208, 190);
			Layer = new Color(130, 177, 161);
			Line = new Color(106, 145, 132);
			Shade1 = new Color(114, 156, 142);
			Shade2 = new Color(85, 116, 106);
			Expose1 = new Color(173, 228, 210);
			Expose2 = new Color(183, 238, 220);
			// Unlike the white Text of Blue, Brown and Red, this palette uses (0,0,0,166) for text
			// and icon tints; this is why IsDarkText lists Green.
			Text = new Color(0, 0, 0, 166);
			IconTint = new Color(0, 0, 0, 166);
			IconTintActive = new Color(0, 0, 0, 166);
		}
	}

	public class Red : ColorSchema {
		public Red() : base() {
			Name = "Red";
			Base = new Color(235, 92, 91);
			Layer = new Color(199, 78, 77);
			Line = new Color(164, 64, 63);
			Shade1 = new Color(175, 69, 68);
			Shade2 = new Color(131, 51, 50);
			Expose1 = new Color(255, 112, 111);
			Expose2 = new Color(255, 132, 126);
			Text = new Color(255, 255, 255);
			IconTint = new Color(255, 255, 255, 60);
			IconTintActive = new Color(255, 255, 255, 60);
		}
	}

	public class Yellow : ColorSchema {
		public Yellow() : base() {
			Name = "Yellow";
			Base = new Color(225, 225, 90);
			Layer = new Color(191, 191, 76);
			Line = new Color(157, 157, 62);
			Shade1 = new Color(168, 168, 67);
			Shade2 = new Color(125, 125, 50);
			Expose1 = new Color(245, 245, 110);
			Expose2 = new Color(255, 255, 160);
			Text = new Color(0, 0, 0, 166);
			IconTint = new Color(0, 0, 0, 166);
			IconTintActive = new Color(0, 0, 0, 166);
		}
	}
}
