/*
 * Declares part of the PowerPoint automation object model as COM interop interfaces and enums that
 * the calling code uses to reach slides, placeholders, pictures, lines, paragraphs and hyperlinks.
 * Each interface is matched by its Guid, and each enum by the scope Guid and name in its
 * TypeIdentifier, so the runtime treats these local definitions as equivalent to the same types
 * declared elsewhere. Member bodies are InternalCall with the runtime code type, so every property
 * read or write is a COM call into the running application, dispatched by the member's DispId. The
 * types chain together: collections hand out Shape or Hyperlink objects, and format interfaces
 * expose enum-typed or float properties to read and set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace PowerPoint
{
	/// <summary>
	/// Removing links while walking Hyperlinks upward by index shifts the later items down one
	/// place, so a loop that deletes every link should run from Count down to 1.
	/// </summary>
	[ComImport, TypeIdentifier, Guid("91493465-5A91-11CF-8700-00AA0060263B")]
	public interface Hyperlink
	{
		[DispId(0x7dd)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Delete();
	}
	[ComImport, TypeIdentifier, Guid("91493464-5A91-11CF-8700-00AA0060263B")]
	public interface Hyperlinks : Collection
	{
		[DispId(0xb)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0xb)]
			get;
		}

		/// <summary>
		/// DispId 0 makes this indexer the COM default member. The result is marshaled as an
		/// interface pointer and wrapped for managed use. Office collections start at 1, so the
		/// valid range is 1 to Count.
		/// </summary>
		[DispId(0)]
		Hyperlink this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	[ComImport, Guid("9149347F-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
	public interface LineFormat
	{
		/// <summary>
		/// DispIds are resolved per interface, so 0x68 here does not clash with the same id on
		/// PictureFormat.CropLeft.
		/// </summary>
		[DispId(0x68)]
		MsoLineDashStyle DashStyle
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x68)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x68)]
			set;
		}

		/// <summary>
		/// Both accessors marshal ColorFormat as a COM interface, so what crosses the boundary is
		/// an object reference, not a numeric color.
		/// </summary>
		[DispId(0x6c)]
		ColorFormat ForeColor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x6c)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x6c)]
			set;
		}

		[DispId(0x6f)]
		float Transparency
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x6f)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x6f)]
			set;
		}

		/// <summary>
		/// Visible is an MsoTriState rather than a bool, so a visible line reads back as msoTrue
		/// (-1), not 1, and tests should compare against the enum members.
		/// </summary>
		[DispId(0x70)]
		MsoTriState Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x70)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x70)]
			set;
		}

		[DispId(0x71)]
		float Weight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x71)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x71)]
			set;
		}
	}
	/// <summary>
	/// Implicit values run from 0 for msoAlignLefts to 5 for msoAlignBottoms.
	/// </summary>
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoAlignCmd")]
	public enum MsoAlignCmd
	{
		msoAlignLefts,
		msoAlignCenters,
		msoAlignRights,
		msoAlignTops,
		msoAlignMiddles,
		msoAlignBottoms
	}
	/// <summary>
	/// Implicit values count up from the last explicit one: None is 0, ShapeToFitText 1,
	/// TextToFitShape 2.
	/// </summary>
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoAutoSize")]
	public enum MsoAutoSize
	{
		msoAutoSizeMixed = -2,
		msoAutoSizeNone = 0,
		msoAutoSizeShapeToFitText,
		msoAutoSizeTextToFitShape
	}
	/// <summary>
	/// Solid is 1, and each following member adds one, ending with Picture at 6.
	/// </summary>
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoFillType")]
	public enum MsoFillType
	{
		msoFillMixed = -2,
		msoFillSolid = 1,
		msoFillPatterned,
		msoFillGradient,
		msoFillTextured,
		msoFillBackground,
		msoFillPicture
	}
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoScaleFrom")]
	public enum MsoScaleFrom
	{
		msoScaleFromTopLeft,
		msoScaleFromMiddle,
		msoScaleFromBottomRight
	}
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoShadowStyle")]
	public enum MsoShadowStyle
	{
		msoShadowStyleMixed = -2,
		msoShadowStyleInnerShadow = 1,
		msoShadowStyleOuterShadow
	}
	/// <summary>
	/// Horizontal is 1, and each following member adds one, ending with HorizontalRotatedFarEast at
	/// 6.
	/// </summary>
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoTextOrientation")]
	public enum MsoTextOrientation
	{
		msoTextOrientationMixed = -2,
		msoTextOrientationHorizontal = 1,
		msoTextOrientationUpward,
		msoTextOrientationDownward,
		msoTextOrientationVerticalFarEast,
		msoTextOrientationVertical,
		msoTextOrientationHorizontalRotatedFarEast
	}
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoTriState")]
	public enum MsoTriState
	{
		/// <summary>
		/// msoTrue is -1, so the implicit msoFalse that follows is 0 and msoCTrue is 1. Toggle (-3)
		/// and Mixed (-2) carry explicit values, so their place in the list does not change the
		/// earlier numbers.
		/// </summary>
		msoTrue = -1,
		msoFalse,
		msoCTrue,
		msoTriStateToggle = -3,
		msoTriStateMixed = -2
	}
	/// <summary>
	/// Top is 1, TopBaseline 2, Middle 3, Bottom 4 and BottomBaseLine 5.
	/// </summary>
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoVerticalAnchor")]
	public enum MsoVerticalAnchor
	{
		msoVerticalAnchorMixed = -2,
		msoAnchorTop = 1,
		msoAnchorTopBaseline,
		msoAnchorMiddle,
		msoAnchorBottom,
		msoAnchorBottomBaseLine
	}
	/// <summary>
	/// Values run from 0 for msoBringToFront to 5 for msoSendBehindText.
	/// </summary>
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.MsoZOrderCmd")]
	public enum MsoZOrderCmd
	{
		msoBringToFront,
		msoSendToBack,
		msoBringForward,
		msoSendBackward,
		msoBringInFrontOfText,
		msoSendBehindText
	}
	/// <summary>
	/// Both dimensions are floats in points and have setters as well as getters.
	/// </summary>
	[ComImport, TypeIdentifier, Guid("91493466-5A91-11CF-8700-00AA0060263B")]
	public interface PageSetup
	{
		[DispId(0x7d4)]
		float SlideHeight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x7d4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x7d4)]
			[param: In]
			set;
		}

		[DispId(0x7d5)]
		float SlideWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x7d5)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x7d5)]
			[param: In]
			set;
		}
	}
	/// <summary>
	/// Alignment shares DispId 0x7d3 with PlaceholderFormat.Type. This works because each id is
	/// looked up only within its own interface.
	/// </summary>
	[Guid("91493496-5A91-11CF-8700-00AA0060263B"), TypeIdentifier, ComImport]
	public interface ParagraphFormat
	{
		[DispId(0x7d3)]
		PpParagraphAlignment Alignment
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x7d3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x7d3)]
			set;
		}

		[DispId(0x7da)]
		float SpaceWithin
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x7da)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x7da)]
			set;
		}
	}
	/// <summary>
	/// Brightness and the four crop sides are all plain floats that can be read and written. Each
	/// access is a separate COM call, so reading a value once avoids repeated round trips.
	/// </summary>
	[ComImport, Guid("9149347D-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
	public interface PictureFormat
	{
		[DispId(100)]
		float Brightness
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(100)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(100)]
			set;
		}

		[DispId(0x67)]
		float CropBottom
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x67)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x67)]
			set;
		}

		[DispId(0x68)]
		float CropLeft
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x68)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x68)]
			set;
		}

		[DispId(0x69)]
		float CropRight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x69)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x69)]
			set;
		}

		[DispId(0x6a)]
		float CropTop
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x6a)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(0x6a)]
			set;
		}
	}
	/// <summary>
	/// Type has only a getter, so a placeholder's kind can be read here but not changed.
	/// </summary>
	[Guid("91493477-5A91-11CF-8700-00AA0060263B"), TypeIdentifier, ComImport]
	public interface PlaceholderFormat
	{
		[DispId(0x7d3)]
		PpPlaceholderType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0x7d3)]
			get;
		}
	}
	[ComImport, TypeIdentifier, Guid("91493476-5A91-11CF-8700-00AA0060263B")]
	public interface Placeholders : Collection
	{
		[DispId(0xb)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0xb)]
			get;
		}

		/// <summary>
		/// The indexer returns Shape, so each placeholder is handled through the same interface as
		/// any other shape, with the same 1-to-Count index range as the other collections.
		/// </summary>
		[DispId(0)]
		Shape this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			get;
		}
	}
	/// <summary>
	/// Unlike MsoAutoSize, this enum has no text-to-fit-shape member. Its values are -2, 0 and 1.
	/// </summary>
	[Guid("A8FB07E5-9C29-4F16-9DC4-CA6333719385"), TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.PpAutoSize")]
	public enum PpAutoSize
	{
		ppAutoSizeMixed = -2,
		ppAutoSizeNone = 0,
		ppAutoSizeShapeToFitText
	}
	/// <summary>
	/// Click is 1 and Over is 2. No member has the value 0, so default(PpMouseActivation) is not a
	/// named value.
	/// </summary>
	[Guid("5106E4A7-532C-413F-B2C7-8D532008F511"), TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.PpMouseActivation")]
	public enum PpMouseActivation
	{
		ppMouseClick = 1,
		ppMouseOver
	}
	/// <summary>
	/// Values follow declaration order from Default at 0 to Shape at 11. For example, PNG is 6 and
	/// HTML is 8.
	/// </summary>
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.PpPasteDataType"), Guid("83329628-509C-4CF8-A6B4-AFCA95A071BB")]
	public enum PpPasteDataType
	{
		ppPasteDefault,
		ppPasteBitmap,
		ppPasteEnhancedMetafile,
		ppPasteMetafilePicture,
		ppPasteGIF,
		ppPasteJPG,
		ppPastePNG,
		ppPasteText,
		ppPasteHTML,
		ppPasteRTF,
		ppPasteOLEObject,
		ppPasteShape
	}
	/// <summary>
	/// Title is 1 and each later member adds one. For example, Table is 12 and Picture is 18. Mixed
	/// is the only negative member.
	/// </summary>
	[TypeIdentifier("44720440-94bf-4940-926d-4f38fecf2a48", "PowerPoint.PpPlaceholderType"), Guid("ADEADB7E-F268-4574-90FE-BC0BF4B28B3C")]
	public enum PpPlaceholderType
	{
		ppPlaceholderMixed = -2,
		ppPlaceholderTitle = 1,
		ppPlaceholderBody,
		ppPlaceholderCenterTitle,
		ppPlaceholderSubtitle,
		ppPlaceholderVerticalTitle,
		ppPlaceholderVerticalBody,
		ppPlaceholderObject,
		ppPlaceholderChart,
		ppPlaceholderBitmap,
		ppPlaceholderMediaClip,
		ppPlaceholderOrgChart,
		ppPlaceholderTable,
		ppPlaceholderSlideNumber,
		ppPlaceholderHeader,
		ppPlaceholderFooter,
		ppPlaceholderDate,
		ppPlaceholderVerticalObject,
		ppPlaceholderPicture
	}
}
