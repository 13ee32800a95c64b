/*
 * Exposes resources embedded in the assembly through typed static properties: one unmanaged memory
 * stream, one string and a set of bitmaps. Each property asks a single, lazily created
 * ResourceManager for an entry by its fixed name, passes the shared culture field, and casts the
 * result to the property's type. Setting Culture before a read changes which localized set later
 * reads search. While Culture is null, the manager falls back to the current UI culture. The class
 * keeps no per-instance state, so all access goes through the static members.
 */
namespace OneKeyTools_WPS
{
    #region

    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Resources;

    #endregion

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class Resource1
    {
        /// <summary>
        /// Starts out null and is filled on the first read of the ResourceManager property. After
        /// that, the same manager is reused for every lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Holds the culture passed to every lookup below. Null means the ResourceManager uses the
        /// thread's current UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Nothing in the class reads instance data, so an instance offers nothing beyond the
        /// static members.
        /// </summary>
        internal Resource1()
        {
        }

        /// <summary>
        /// Hidden from normal IntelliSense listings. It is still usable by code that needs lookups
        /// by names not covered by the typed properties.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // The null check creates the manager on first use only. Any later call returns the
                // cached one.
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's manifest name, namespace
                    // plus class name. If they differ, lookups throw
                    // MissingManifestResourceException instead of returning data.
                    resourceMan = new ResourceManager("OneKeyTools_WPS.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// A change here takes effect on the next property read, because each getter reads the
        /// field at call time. Values already returned are not affected.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Returns null when no entry named CountDown exists for the culture or its fallbacks. It
        /// throws InvalidOperationException when the entry exists but is not a stream-type
        /// resource.
        /// </summary>
        internal static UnmanagedMemoryStream CountDown
        {
            get
            {
                // The caller owns the returned stream and should dispose it when done.
                return ResourceManager.GetStream("CountDown", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the string stored under OKLiteRibbon, or null when no such entry is found.
        /// </summary>
        internal static string OKLiteRibbon
        {
            get
            {
                return ResourceManager.GetString("OKLiteRibbon", resourceCulture);
            }
        }

        /// <summary>
        /// Every bitmap property follows this pattern: GetObject looks the name up, and the result
        /// is cast to Bitmap. A missing entry returns null. An entry of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        internal static Bitmap OKUI_1
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_1", resourceCulture);
            }
        }

        /// <summary>
        /// Names are fixed strings, so a renamed resource entry breaks only at run time, when the
        /// getter returns null.
        /// </summary>
        internal static Bitmap OKUI_10
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_10", resourceCulture);
            }
        }

        internal static Bitmap OKUI_11
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_11", resourceCulture);
            }
        }

        internal static Bitmap OKUI_12
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_12", resourceCulture);
            }
        }

        internal static Bitmap OKUI_13
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_13", resourceCulture);
            }
        }

        internal static Bitmap OKUI_14
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_14", resourceCulture);
            }
        }

        internal static Bitmap OKUI_15
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_15", resourceCulture);
            }
        }

        /// <summary>
        /// Each bitmap getter is independent. Reading one never loads the others, apart from the
        /// shared manager creation on the first access.
        /// </summary>
        internal static Bitmap OKUI_18
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_18", resourceCulture);
            }
        }

        internal static Bitmap OKUI_19
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_19", resourceCulture);
            }
        }

        internal static Bitmap OKUI_2
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_2", resourceCulture);
            }
        }

        internal static Bitmap OKUI_20
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_20", resourceCulture);
            }
        }

        internal static Bitmap OKUI_21
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_21", resourceCulture);
            }
        }

        internal static Bitmap OKUI_22
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_22", resourceCulture);
            }
        }

        internal static Bitmap OKUI_23
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_23", resourceCulture);
            }
        }

        internal static Bitmap OKUI_24
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_24", resourceCulture);
            }
        }

        internal static Bitmap OKUI_25
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_25", resourceCulture);
            }
        }

        internal static Bitmap OKUI_26
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_26", resourceCulture);
            }
        }

        internal static Bitmap OKUI_27
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_27", resourceCulture);
            }
        }

        internal static Bitmap OKUI_28
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_28", resourceCulture);
            }
        }

        internal static Bitmap OKUI_29
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_29", resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter here, this passes resourceCulture. A culture-specific bitmap, when
        /// present, takes precedence over the neutral one.
        /// </summary>
        internal static Bitmap OKUI_3
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_3", resourceCulture);
            }
        }

        internal static Bitmap OKUI_30
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_30", resourceCulture);
            }
        }

        internal static Bitmap OKUI_31
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_31", resourceCulture);
            }
        }

        internal static Bitmap OKUI_32
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_32", resourceCulture);
            }
        }

        internal static Bitmap OKUI_33
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_33", resourceCulture);
            }
        }

        internal static Bitmap OKUI_34
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_34", resourceCulture);
            }
        }

        internal static Bitmap OKUI_35
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_35", resourceCulture);
            }
        }

        internal static Bitmap OKUI_36
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_36", resourceCulture);
            }
        }

        internal static Bitmap OKUI_37
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_37", resourceCulture);
            }
        }

        internal static Bitmap OKUI_4
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_4", resourceCulture);
            }
        }

        internal static Bitmap OKUI_5
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_5", resourceCulture);
            }
        }

        internal static Bitmap OKUI_6
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_6", resourceCulture);
            }
        }

        internal static Bitmap OKUI_7
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_7", resourceCulture);
            }
        }

        internal static Bitmap OKUI_8
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_8", resourceCulture);
            }
        }

        /// <summary>
        /// Same lookup and cast as the bitmap properties above. The caller disposes the returned
        /// Bitmap when it is no longer needed.
        /// </summary>
        internal static Bitmap OKUI_9
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("OKUI_9", resourceCulture);
            }
        }
    }
}
