using System;

using System.Drawing;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace RaltaLia.LVDacEms.TallaRel
{
    /// <summary>
    /// Default colours for the display elements, one LVSetting per member of Setting, all in the
    /// "Color" category.
    /// </summary>
    public class TallaRelColorSettings : LVCommonSettings
    {
        /// <summary>
        /// Each member's numeric value equals the config index given to its LVSetting below, not
        /// the order in which settings are added; for example BackgroundColor = 23 and XYColor = 0.
        /// Inserting or reordering members changes the numbers the indexer passes to the base
        /// class.
        /// </summary>
        public enum Setting
        {
            XYColor,
            Memory2Ch8Color,
            Memory2Ch7Color,
            Memory2Ch6Color,
            Memory2Ch5Color,
            Memory2Ch4Color,
            Memory2Ch3Color,
            Memory2Ch2Color,
            Memory2Ch1Color,
            Memory1Ch8Color,
            Memory1Ch7Color,
            Memory1Ch6Color,
            Memory1Ch5Color,
            Memory1Ch4Color,
            Memory1Ch3Color,
            Memory1Ch2Color,
            Memory1Ch1Color,
            LastAcquisition2Color,
            LastAcquisition1Color,
            Cursor2Color,
            Cursor1Color,
            AxisColor,
            GridColor,
            BackgroundColor,
            LastAcquisition3Color,
            LastAcquisition4Color,
            LastAcquisition5Color,
            LastAcquisition6Color,
            LastAcquisition7Color,
            LastAcquisition8Color
        }

        /// <summary>
        /// Config indices 0 to 29 are each used exactly once across these 30 settings. A new colour
        /// needs index 30 and a matching member appended to the end of Setting. All entries share
        /// the same description resource and differ in their default description and config key.
        /// </summary>
        public TallaRelColorSettings()
            : base()
        {
            // BackgroundColor, config index 23.
            mSettings.Add(new LVSetting(Color.Black,                //value
                                        23,                         //config index
                                        "LKEY_140",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_153",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // AxisColor, config index 21.
            mSettings.Add(new LVSetting(Color.SpringGreen,          //value
                                        21,                         //config index
                                        "LKEY_141",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_154",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {              //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // GridColor, config index 22.
            mSettings.Add(new LVSetting(Color.DarkGreen,            //value
                                        22,                         //config index
                                        "LKEY_142",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_155",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Cursor1Color, config index 20.
            mSettings.Add(new LVSetting(Color.Coral,                //value
                                        20,                         //config index
                                        "LKEY_143",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_156",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Cursor2Color, config index 19.
            mSettings.Add(new LVSetting(Color.Lavender,             //value
                                        19,                         //config index
                                        "LKEY_144",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_157",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // LastAcquisition1Color, config index 18.
            mSettings.Add(new LVSetting(Color.Yellow,               //value
                                        18,                         //config index
                                        "LKEY_145",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_158",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // LastAcquisition2Color, config index 17. It shares the Cyan default with XYColor, so
            // the two start out looking alike.
            mSettings.Add(new LVSetting(Color.Cyan,                 //value
                                        17,                         //config index
                                        "LKEY_146",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_159",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory1Ch1Color, config index 16.
            mSettings.Add(new LVSetting(Color.DodgerBlue,           //value
                                        16,                         //config index
                                        "LKEY_147",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_160",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory1Ch2Color, config index 15.
            mSettings.Add(new LVSetting(Color.Goldenrod,            //value
                                        15,                         //config index
                                        "LKEY_148",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_161",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory2Ch1Color, config index 8.
            mSettings.Add(new LVSetting(Color.Moccasin,             //value
                                        8,                          //config index
                                        "LKEY_149",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_162",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory2Ch2Color, config index 7.
            mSettings.Add(new LVSetting(Color.Khaki,                //value
                                        7,                          //config index
                                        "LKEY_150",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_163",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // XYColor, config index 0, the first member of Setting even though it is added
            // twelfth.
            mSettings.Add(new LVSetting(Color.Cyan,                 //value
                                        0,                          //config index
                                        "LKEY_168",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "LKEY_169",                 //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // LastAcquisition3Color, config index 24. From here on the config keys are readable
            // names whose channel suffix matches the enum member.
            mSettings.Add(new LVSetting(Color.Plum,                 //value
                                        24,                         //config index
                                        "LKEY_344",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescLastAcqCh3",      //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // LastAcquisition4Color, config index 25.
            mSettings.Add(new LVSetting(Color.Red,                  //value
                                        25,                         //config index
                                        "LKEY_345",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescLastAcqCh4",      //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // LastAcquisition5Color, config index 26.
            mSettings.Add(new LVSetting(Color.Lime,                 //value
                                        26,                         //config index
                                        "LKEY_346",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescLastAcqCh5",      //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // LastAcquisition6Color, config index 27.
            mSettings.Add(new LVSetting(Color.DarkOrange,           //value
                                        27,                         //config index
                                        "LKEY_347",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescLastAcqCh6",      //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // LastAcquisition7Color, config index 28.
            mSettings.Add(new LVSetting(Color.Fuchsia,              //value
                                        28,                         //config index
                                        "LKEY_348",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescLastAcqCh7",      //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // LastAcquisition8Color, config index 29, the highest index in use.
            mSettings.Add(new LVSetting(Color.Silver,               //value
                                        29,                         //config index
                                        "LKEY_349",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescLastAcqCh8",      //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
												  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory1Ch3Color, config index 14. The Memory1 channels 3 to 8 run downward from here
            // to index 9.
            mSettings.Add(new LVSetting(Color.MediumPurple,         //value
                                        14,                         //config index
                                        "LKEY_356",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem1Ch3",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory1Ch4Color, config index 13.
            mSettings.Add(new LVSetting(Color.IndianRed,            //value
                                        13,                         //config index
                                        "LKEY_357",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem1Ch4",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory1Ch5Color, config index 12.
            mSettings.Add(new LVSetting(Color.PaleGreen,            //value
                                        12,                         //config index
                                        "LKEY_358",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem1Ch5",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory1Ch6Color, config index 11.
            mSettings.Add(new LVSetting(Color.Orange,               //value
                                        11,                         //config index
                                        "LKEY_359",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem1Ch6",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory1Ch7Color, config index 10.
            mSettings.Add(new LVSetting(Color.HotPink,              //value
                                        10,                         //config index
                                        "LKEY_360",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem1Ch7",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory1Ch8Color, config index 9.
            mSettings.Add(new LVSetting(Color.DarkGray,             //value
                                        9,                          //config index
                                        "LKEY_361",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem1Ch8",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory2Ch3Color, config index 6. The Memory2 channels 3 to 8 run downward from here
            // to index 1.
            mSettings.Add(new LVSetting(Color.MediumOrchid,         //value
                                        6,                          //config index
                                        "LKEY_362",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem2Ch3",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory2Ch4Color, config index 5.
            mSettings.Add(new LVSetting(Color.LightCoral,           //value
                                        5,                          //config index
                                        "LKEY_363",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem2Ch4",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory2Ch5Color, config index 4.
            mSettings.Add(new LVSetting(Color.GreenYellow,          //value
                                        4,                          //config index
                                        "LKEY_364",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem2Ch5",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory2Ch6Color, config index 3.
            mSettings.Add(new LVSetting(Color.SandyBrown,           //value
                                        3,                          //config index
                                        "LKEY_365",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem2Ch6",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory2Ch7Color, config index 2.
            mSettings.Add(new LVSetting(Color.PaleVioletRed,        //value
                                        2,                          //config index
                                        "LKEY_366",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem2Ch7",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                        );
            // Memory2Ch8Color, config index 1.
            mSettings.Add(new LVSetting(Color.LightGray,            //value
                                        1,                          //config index
                                        "LKEY_367",                 //default description resource
                                        "LKEY_343",                 //description resource
                                        "ColorDescMem2Ch8",         //config key
                                        typeof(System.Drawing.Color),       //type
                                        new LVSettingCategory[]
                                        {
                                            new LVSettingCategory("Color")
                                        },
                                        null,                           //override peresistor
                                        new IValidater[] {             //validaters to be used when deserializing XML file
                                                  new LVTypeValidater(typeof(System.Drawing.Color))})
                                    );

        }

        /// <summary>
        /// The enum value is cast straight to int, so Setting.BackgroundColor reads base[23]. The
        /// enum numbering and the config indices above must stay in step.
        /// </summary>
        public LVSetting this[Setting s] { get { return base[(int)s]; } }

        /// <summary>
        /// The body is empty, so a change to these colour settings triggers no work in this class.
        /// </summary>
        protected override void OnSettingsChanged(object sender, System.EventArgs e)
        {
        }

    }
}
