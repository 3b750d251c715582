using System;

/// <summary>
/// Flags that indicate how a dfControl should be anchored
/// within its containing dfControl
/// </summary>
[Flags]
public enum dfAnchorStyle
{
	/// <summary>
	/// Indicates that the control should anchor to the container's top edge
	/// </summary>
	Top	= 1,
	
	/// <summary>
	/// Indicates that the control should anchor to the container's bottom edge
	/// </summary>
	Bottom = 2,
	
	/// <summary>
	/// Indicates that the control should anchor to the container's left edge
	/// </summary>
	Left = 4,
	
	/// <summary>
	/// Indicates that the control should anchor to the container's right edge
	/// </summary>
	Right = 8,
	
	/// <summary>
	/// Indicates that the control should anchor to all four edges of its container
	/// </summary>
	All = 15,
	
	/// <summary>
	/// Indicates that the control should anchor to the center of its container on the X axis
	/// </summary>
	CenterHorizontal = 64,
	
	/// <summary>
	/// Indicates that the control should anchor to the center of its container on the Y axis
	/// </summary>
	CenterVertical = 128,
	
	/// <summary>
	/// Indicates that the margin and anchor should be stored as a percentage of the
	/// containing control's size instead of as absolute values
	/// </summary>
	Proportional = 256,
	
	/// <summary>
	/// None is 0, so a test such as (value &amp; Top) != 0 is false for it. All = 15 is
	/// Top|Bottom|Left|Right (1+2+4+8). 16 and 32 are unused, so CenterHorizontal starts at 64 and
	/// Proportional at 256.
	/// </summary>
	None = 0
}

public enum dfControlOrientation
{
	/// <summary>
	/// Controls that are lined up horizontally
	/// </summary>
	Horizontal = 0,

	/// <summary>
	/// Controls that are lined up vertically
	/// </summary>
	Vertical = 1

}

/// <summary>
/// Represents the current state of a drag and drop operation
/// </summary>
public enum dfDragDropState
{
	None,
	Dragging,
	Dropped,
	Denied,
	Cancelled,
	CancelledNoTarget
}

/// <summary>
/// Indicates the direction that a dfProgressBar fills the bar
/// </summary>
public enum dfFillDirection
{
	/// <summary>
	/// Indicates that the bar should be filled from left to right
	/// </summary>
	Horizontal	= 0,
	
	/// <summary>
	/// Indicates that the bar should be filled from top to bottom
	/// </summary>
	Vertical = 1
}

/// <summary>
/// Indicates the state of a dfGestureBase at any given time
/// </summary>
public enum dfGestureState
{
	/// <summary>
	/// Each state has a fixed number. Unity stores enums as integers, so reordering the names would
	/// not change saved values.
	/// </summary>
	None = 0, Possible = 1, Began = 2, Changed = 3, Ended = 4, Cancelled = 5, Failed = 6
}

/// <summary>
/// Indicates the intersection state of a dfList
/// </summary>
public enum dfIntersectionType
{
	None = 0,
	Inside = 1,
	Intersecting = 2
}

public enum dfLanguageCode
{
	/// <summary>
	/// Members are two-letter language codes in upper case, and None is 0. The numbers fix stored
	/// values, so a new code needs a new number, not a renumbering.
	/// </summary>
	None = 0, AB = 1, AA = 2, AF = 3, SQ = 4, AM = 5, AR = 6, AN = 7, HY = 8, AS = 9, AE = 10, AY = 11, AZ = 12, BA = 13, EU = 14, BE = 15, BN = 16, BH = 17, BI = 18, BS = 19, BR = 20, BG = 21, MY = 22, CA = 23, CH = 24, CE = 25, ZH = 26, CU = 27, CV = 28, KW = 29, CO = 30, HR = 31, CS = 32, DA = 33, DV = 34, NL = 35, DZ = 36, EN = 37, EO = 38, ET = 39, FO = 40, FJ = 41, FI = 42, FR = 43, GD = 44, GL = 45, KA = 46, DE = 47, EL = 48, GN = 49, GU = 50, HT = 51, HA = 52, HE = 53, HZ = 54, HI = 55, HO = 56, HU = 57, IS = 58, IO = 59, ID = 60, IA = 61, IE = 62, IU = 63, IK = 64, GA = 65, IT = 66, JA = 67, JV = 68, KL = 69, KN = 70, KS = 71, KK = 72, KM = 73, KI = 74, RW = 75, KY = 76, KV = 77, KO = 78, KJ = 79, KU = 80, LO = 81, LA = 82, LV = 83, LI = 84, LN = 85, LT = 86, LB = 87, MK = 88, MG = 89, MS = 90, ML = 91, MT = 92, GV = 93, MI = 94, MR = 95, MH = 96, MO = 97, MN = 98, NA = 99, NV = 100, ND = 101, NR = 102, NG = 103, NE = 104, SE = 105, NO = 106, NB = 107, NN = 108, NY = 109, OC = 110, OR = 111, OM = 112, OS = 113, PI = 114, PA = 115, FA = 116, PL = 117, PT = 118, PS = 119, QU = 120, RM = 121, RO = 122, RN = 123, RU = 124, SM = 125, SG = 126, SA = 127, SC = 128, SH = 129, SR = 130, SN = 131, II = 132, SD = 133, SI = 134, SK = 135, SL = 136, SO = 137, ST = 138, ES = 139, SU = 140, SW = 141, SS = 142, SV = 143, TL = 144, TY = 145, TG = 146, TA = 147, TT = 148, TE = 149, TH = 150, BO = 151, TI = 152, TO = 153, TS = 154, TN = 155, TR = 156, TK = 157, TW = 158, UG = 159, UK = 160, UR = 161, UZ = 162, VI = 163, VO = 164, WA = 165, CY = 166, FY = 167, WO = 168, XH = 169, YI = 170, YO = 171, ZA = 172, ZU = 173
}

public enum dfMarkupDisplayType
{
	/// <summary>
	/// These names follow the CSS display values in camel case, so table-row-group becomes
	/// tableRowGroup. No member has an explicit number, so position sets the value (inline = 0 …
	/// inherit = 15). Inserting a member shifts every later one.
	/// </summary>
	inline,
	block,
	listItem,
	inlineBlock,
	table,
	inlineTable,
	tableRowGroup,
	tableHeaderGroup,
	tableFooterGroup,
	tableRow,
	tableColumnGroup,
	tableColumn,
	tableCell,
	tableCaption,
	none,
	inherit
}

public enum dfMarkupTextAlign
{
	Left = 0,
	Right = 1,
	Center = 2,
	Justify = 3,
}

/// <summary>
/// Value for the "text-decoration" attribute and style property
/// </summary>
public enum dfMarkupTextDecoration
{
	/// <summary>
	/// This is not a flags enum. Values run 0 to 3, so Underline|Overline (1|2 = 3) reads as
	/// LineThrough.
	/// </summary>
	None = 0,
	Underline = 1,
	Overline = 2,
	LineThrough = 3,
}

/// <summary>
/// Indicates the type of the token being processed
/// </summary>
public enum dfMarkupTokenType
{
	/// <summary>
	/// An invalid token
	/// </summary>
	Invalid = 0,

	/// <summary>
	/// Text inside an element
	/// </summary>
	Text = 1,

	/// <summary>
	/// One or more whitespace characters
	/// </summary>
	Whitespace = 2,

	/// <summary>
	/// One or more newline characters
	/// </summary>
	Newline = 3,

	/// <summary>
	/// The start tag for an element
	/// </summary>
	StartTag = 4,

	/// <summary>
	/// The end tag for an element
	/// </summary>
	EndTag = 5
}

public enum dfMarkupVerticalAlign
{
	/// <summary>
	/// None is 4, not 0, so an unset (zero) value means Baseline.
	/// </summary>
	Baseline = 0,
	Top = 1,
	Middle = 2,
	Bottom = 3,
	None = 4,
}

/// <summary>
/// Indicates when the mobile on-screen keyboard is triggered
/// </summary>
public enum dfMobileKeyboardTrigger
{
	/// <summary>
	/// Only show the keyboard when the text field control has focus
	/// and ShowMobileKeyboard() has been called.
	/// </summary>
	Manual = 0,
	
	/// <summary>
	/// Show the keyboard whenever the text field control gets focus
	/// </summary>
	ShowOnFocus = 1,
	
	/// <summary>
	/// Show the keyboard whenever the user clicks on the text field
	/// control, regardless of whether it already has focus.
	/// </summary>
	ShowOnClick = 2,
}

/// <summary>
/// The values are powers of two so buttons combine. Left|Right = 3 means both are held.
/// </summary>
[Flags]
public enum dfMouseButtons
{
	None = 0,
	Left = 1,
	Right = 2,
	Middle = 4
}

/// <summary>
/// Indicates a predefined pivot point within an object's local space
/// </summary>
public enum dfPivotPoint
{
	/// <summary>
	/// Values go row by row: row = value / 3 and column = value % 3. For example, MiddleRight = 5
	/// gives row 1, column 2.
	/// </summary>
	TopLeft = 0, TopCenter = 1, TopRight = 2, 
	MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, 
	BottomLeft = 6, BottomCenter = 7, BottomRight = 8, 
}

/// <summary>
/// Indicates the direction that an Animation should play
/// </summary>
public enum dfPlayDirection
{
	/// <summary>
	/// Indicates that the animation should play in the
	/// original direction it was created to play in
	/// </summary>
	Forward = 0,

	/// <summary>
	/// Indicates that the animation should play in the
	/// reverse direction from how it was created to play
	/// </summary>
	Reverse = 1,
}

public enum dfProgressFillMode
{
	/// <summary>
	/// Stretches the track sprite to fill the control
	/// </summary>
	Stretch = 0,

	/// <summary>
	/// Repeats the track and clips off the excess
	/// </summary>
	Fill = 1
}

/// <summary>
/// Flags used to indicate how a sprite is flipped on the X or Y axis
/// </summary>
[Flags]
public enum dfSpriteFlip
{
	/// <summary>
	/// Flags: FlipHorizontal|FlipVertical = 3 flips both axes, and None = 0 leaves the sprite
	/// unflipped.
	/// </summary>
	None = 0,
	FlipHorizontal = 1,
	FlipVertical = 2
}
