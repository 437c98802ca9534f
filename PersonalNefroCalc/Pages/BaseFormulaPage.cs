/*
 * Builds a numbered input form inside the page's scroll view: gender, an optional race choice,
 * age, creatinine with a unit switch, a calculate button, and a result box over a colour bar with
 * a sliding marker. Subclasses choose the formula through FormulaType, can drop the race section
 * with HideRace, and can supply a heading through FormulaTitle. Each gender and race choice is
 * stored only as which checkmark image is visible, and the calculate handler reads that visibility
 * back. On calculate, the entries are validated and packed into a FormulaInput, which goes to
 * App.Globals.Engine.CalcFormula. The returned Value fills the result box and Ratio moves the
 * marker along the bar.
 */
using System.Linq;
using Xamarin.Forms;
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Logic;
using System;

namespace PersonalNefroCalc.Pages
{
    /// <summary>
    /// Subclasses must supply FormulaType; the other members have defaults.
    /// </summary>
    public abstract class BaseFormulaPage : BasePage
    {
        /// <summary>
        /// Copied into every FormulaInput, so it alone decides which formula the engine runs for
        /// this page.
        /// </summary>
        protected abstract FormulaType FormulaType { get; }

        /// <summary>
        /// When true, the race headings, icons and checkmarks are never created, and the calculate
        /// handler sends IsBlack as true whatever the user picked.
        /// </summary>
        protected virtual bool HideRace
        {
            get { return false; }
        }

        protected override void InitInternal(ScrollView scrollView)
        {
            Action<bool> onGenderChange = null;

            base.InitInternal(scrollView);

            var relative = new MyRelativeLayout();

            scrollView.Content = relative;

            // Step numbers come from counter++ in each heading. With race shown the headings are 1
            // to 6. With HideRace they are 1 to 5, so age becomes step 2 instead of 3.
            int counter = 1;

            var title = new Label() { FormattedText = this.FormulaTitleString };
            // Positions and sizes are design units multiplied by ScaleDpiX, so 610 becomes 915 at
            // a scale of 1.5.
            relative.Children.Add(title, Constraint.Constant(18 * App.Globals.ScaleDpiX), null, Constraint.Constant(610 * App.Globals.ScaleDpiX), null);

            // Device.OnPlatform takes iOS, Android and WinPhone values, so this is 51 on iOS and
            // 71 elsewhere. It is passed as the last AddChildToBottom argument of the age,
            // creatinine and result entries.
            var marginX = Device.OnPlatform(51, 71, 71);
            var gender = new Label()
            {
                Text = counter++ + PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_SpecifyGender,
                TextColor = Color.Black,
                FontFamily = App.Globals.FontTitle.FontFamily,
                FontSize = App.Globals.FontTitle.FontSize,
                FontAttributes = FontAttributes.Bold
            };
            relative.AddChildToBottom(gender, title, 18, 25, 0, 0);
            var imageMale = new PersonalNefroCalc.Controls.ResponsiveImage("sign_male");
            var imageFemale = new PersonalNefroCalc.Controls.ResponsiveImage("sign_female");
            // Both checkmarks use the same image. Whichever one is visible marks the current
            // choice.
            var toggleGenderMale = new MyImage() { Source = "green_galka" };
            var toggleGenderFemale = new MyImage() { Source = "green_galka" };
            relative.AddChildToBottom(imageMale, gender, 172, 15, 82, 0);
            relative.AddChildToBottom(imageFemale, gender, 388, 15, 82, 0);
            // Each checkmark is 62 scaled units wide and placed 62 scaled units left of its icon,
            // so it ends at the icon's left edge. The 5 unit vertical offset is not scaled.
            relative.Children.Add(toggleGenderMale, Constraint.RelativeToView(imageMale, (l, v) => v.X - 62 * App.Globals.ScaleDpiX), Constraint.RelativeToView(imageMale, (l, v) => v.Y + 5), Constraint.Constant(62 * App.Globals.ScaleDpiX));
            relative.Children.Add(toggleGenderFemale, Constraint.RelativeToView(imageFemale, (l, v) => v.X - 62 * App.Globals.ScaleDpiX), Constraint.RelativeToView(imageFemale, (l, v) => v.Y + 5), Constraint.Constant(62 * App.Globals.ScaleDpiX));

            // The age heading is stacked under this view: the male icon, or the African American
            // icon once the race row exists.
            var lastView = imageMale;

            // These stay null when HideRace is true. Every use is inside a !HideRace block, or
            // behind the HideRace || short-circuit in the calculate handler.
            PersonalNefroCalc.Controls.ResponsiveImage imageAA = null;
            PersonalNefroCalc.Controls.ResponsiveImage imageCau = null;

            MyImage toggleRaceBlack = null;
            MyImage toggleRaceWhite = null;

            if (!HideRace)
            {
                var race = new Label()
                {
                    Text = counter++ + PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_SpecifyRace,
                    TextColor = Color.Black,
                    FontFamily = App.Globals.FontTitle.FontFamily,
                    FontSize = App.Globals.FontTitle.FontSize,
                    FontAttributes = FontAttributes.Bold
                };

                imageAA = new PersonalNefroCalc.Controls.ResponsiveImage("sign_african_american");
                imageCau = new PersonalNefroCalc.Controls.ResponsiveImage("sign_non_african_american");
                toggleRaceBlack = new MyImage() { Source = "green_galka" };
                toggleRaceWhite = new MyImage() { Source = "green_galka" };
                relative.AddChildToBottom(race, imageMale, 18, 36, 0, 0);
                relative.AddChildToBottom(imageCau, race, 172, 11, 58, 0);
                relative.AddChildToBottom(imageAA, race, 416, 11, 60, 0);

                relative.Children.Add(toggleRaceBlack, Constraint.RelativeToView(imageAA, (l, v) => v.X - 62 * App.Globals.ScaleDpiX), Constraint.RelativeToView(imageAA, (l, v) => v.Y + 5), Constraint.Constant(62 * App.Globals.ScaleDpiX));
                relative.Children.Add(toggleRaceWhite, Constraint.RelativeToView(imageCau, (l, v) => v.X - 62 * App.Globals.ScaleDpiX), Constraint.RelativeToView(imageCau, (l, v) => v.Y + 5), Constraint.Constant(62 * App.Globals.ScaleDpiX));
                lastView = imageAA;
            }

            var age = new Label()
            {
                Text = counter++ + PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_InputAge,
                TextColor = Color.Black,
                FontFamily = App.Globals.FontTitle.FontFamily,
                FontSize = App.Globals.FontTitle.FontSize,
                FontAttributes = FontAttributes.Bold
            };
            var yearsOld = new Label()
            {
                Text = PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_YearsOld,
                TextColor = Color.Black,
                FontFamily = App.Globals.FontTitle.FontFamily,
                FontSize = App.Globals.FontTitle.FontSize

            };
            var imageAge = new MyImage() { Source = "sign_age" };
            var textAge = new MyEntry()
            {
                Placeholder = PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_AGE,
                Keyboard = Keyboard.Numeric,
                TextColor = Color.Black,
                TextHorizontalAlign = Controls.TextHorizontalAlign.Center,
                IsInt = true
            };
            // Stacked under lastView, so the age row moves up when the race row is left out.
            relative.AddChildToBottom(age, lastView, 18, 31, 0, 0);
            relative.AddChildToBottom(imageAge, age, 34, 13, 62, 0);
            relative.AddChildToBottom(textAge, age, 172, 21, 286, marginX);
            // Vertically centres the unit label on the entry: y = entry top + max(0, height −
            // 31·scale)/2. At scale 1, a 51 tall entry gives an offset of 10. The clamp keeps the
            // label at the entry's top when the entry is shorter than the label.
            relative.Children.Add(yearsOld, Constraint.Constant(492 * App.Globals.ScaleDpiX), Constraint.RelativeToView(textAge, (l, v) => v.Y + Math.Max(0,v.Height - 31 * App.Globals.ScaleDpiX) / 2), Constraint.Constant(109 * App.Globals.ScaleDpiX), Constraint.Constant(31 * App.Globals.ScaleDpiX));

            var creatinine = new Label()
            {
                Text = counter++ + PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_InputLevelOfCreatinine,
                TextColor = Color.Black,
                FontFamily = App.Globals.FontTitle.FontFamily,
                FontSize = App.Globals.FontTitle.FontSize,
                FontAttributes = FontAttributes.Bold
            };
            var mmol = new Label()
            {
                Text = "mmol/l",
                TextColor = Color.Black,
                FontFamily = App.Globals.FontText.FontFamily,
                FontSize = App.Globals.FontText.FontSize
            };
            var mg = new Label()
            {
                Text = "mg/Dl",
                TextColor = Color.Black,
                FontFamily = App.Globals.FontText.FontFamily,
                FontSize = App.Globals.FontText.FontSize
            };
            var imageCreatinine = new MyImage() { Source = "sign_creatinine" };
            var textCreatinine = new MyEntry()
            {
                Placeholder = PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_CREA,
                Keyboard = Keyboard.Numeric,
                TextColor = Color.Black,
                TextHorizontalAlign = Controls.TextHorizontalAlign.Center,
            };
            // Left untoggled means mmol/l, the label to its left. Toggled means mg/dL. Only
            // IsToggled is read, at calculate time.
            var switchCreatinineUnit = new StateButton()
            {
            };
            relative.AddChildToBottom(creatinine, imageAge, 18, 22, 0, 0);
            relative.AddChildToBottom(imageCreatinine, creatinine, 25, 15, 86, 0);
            relative.AddChildToBottom(textCreatinine, creatinine, 129, 25, 196, marginX);
            relative.Children.Add(mmol, Constraint.Constant(345 * App.Globals.ScaleDpiX), Constraint.RelativeToView(textCreatinine, (l, v) => v.Y + Math.Max(0,v.Height - 31 * App.Globals.ScaleDpiX) / 2), Constraint.Constant(86 * App.Globals.ScaleDpiX), Constraint.Constant(31 * App.Globals.ScaleDpiX));
            // Sits 10 scaled units right of the mmol label and is centred on the creatinine entry
            // the same way as the labels, but for a height of 52.
            relative.Children.Add(switchCreatinineUnit, Constraint.RelativeToView(mmol, (l, v) => v.X + v.Width + 10 * App.Globals.ScaleDpiX), Constraint.RelativeToView(textCreatinine, (l, v) => v.Y + Math.Max(0,v.Height - 52 * App.Globals.ScaleDpiX) / 2), Constraint.Constant(80 * App.Globals.ScaleDpiX), Constraint.Constant(52 * App.Globals.ScaleDpiX));
            // Follows the switch horizontally and takes the mmol label's Y, so both unit labels
            // stay on one line.
            relative.Children.Add(mg, Constraint.RelativeToView(switchCreatinineUnit, (l, v) => v.X + v.Width + 10 * App.Globals.ScaleDpiX), Constraint.RelativeToView(mmol, (l, v) => v.Y), Constraint.Constant(86 * App.Globals.ScaleDpiX));


            var result = new Label()
            {
                Text = counter++ + PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_PressTheCALCULATEButton,
                TextColor = Color.Black,
                FontFamily = App.Globals.FontTitle.FontFamily,
                FontSize = App.Globals.FontTitle.FontSize,
                FontAttributes = FontAttributes.Bold,
            };

            var calcButton = new ResponsiveButton(PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_ButtonCalculate);

            relative.AddChildToBottom(result, imageCreatinine, 18, 24, 630, 0);
            relative.AddChildToBottom(calcButton, result, 4, 7, 612, 93);

            var resultLabel = new Label()
            {
                Text = counter++ + PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_Result,
                TextColor = Color.Black,
                FontFamily = App.Globals.FontTitle.FontFamily,
                FontSize = App.Globals.FontTitle.FontSize,
                FontAttributes = FontAttributes.Bold,
            };

            var formulaResultLabel = new Label()
            {
                TextColor = Color.FromHex("2b67ad"),
                FontFamily = App.Globals.FontTitle.FontFamily,
                FontSize = App.Globals.FontTitle.FontSize,
                FontAttributes = FontAttributes.Bold,
                Text = PersonalNefroCalc.Lang.LocalizedResources.FormulaResult
            };

            // Read-only; only the calculate handler writes to it.
            var textResult = new MyEntry()
            {
                Placeholder = PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_RESULTPrompt,
                Keyboard = Keyboard.Default,
                TextColor = Color.Black,
                TextHorizontalAlign = Controls.TextHorizontalAlign.Center,
                IsReadOnly = true
            };


            var mlmin = new Label()
            {
                Text = "ml/min",
                TextColor = Color.Black,
                FontFamily = App.Globals.FontTitle.FontFamily,
                FontSize = App.Globals.FontTitle.FontSize
            };
            var imageColorBar = new MyImage() { Source = "color_bar" };
            var imageAnchor = new MyImage() { Source = "anchor" };

            relative.AddChildToBottom(resultLabel, calcButton, 18, 2, 500, 0);
            relative.AddChildToBottom(formulaResultLabel, resultLabel, 66, 18, 63, 0);
            relative.AddChildToBottom(textResult, resultLabel, 171, 9, 286, marginX);
            relative.AddChildToBottom(mlmin, resultLabel, 505, 18, 100, 0);
            // The integer division 49 / 2 gives 24, so the marker's x is 30 − 24 = 6. This centres
            // the 49 wide marker on x 30, where the colour bar starts.
            var anchorWidth = 49;
            // The two branches differ only in the last AddChildToBottom argument, which depends on
            // whether the vertical scale exceeds the horizontal one.
            if (App.Globals.ScaleY > App.Globals.ScaleX)
            {
                relative.AddChildToBottom(imageColorBar, textResult, 30, 62, 576, 0);
            }
            else
            {
                relative.AddChildToBottom(imageColorBar, textResult, 30, 62, 576, 19);
            }
            relative.AddChildToBottom(imageAnchor, imageColorBar, 30 - anchorWidth / 2, -48, anchorWidth, 0);

            // Shows exactly one gender checkmark. The initial call below makes male the default
            // before any tap.
            onGenderChange = (isMale) =>
                {
                    toggleGenderFemale.IsVisible = !isMale;
                    toggleGenderMale.IsVisible = isMale;
                };
            imageMale.Tap += (s, e) => { onGenderChange(true); };
            imageFemale.Tap += (s, e) => { onGenderChange(false); };
            onGenderChange(true);

            if (!HideRace)
            {
                Action<bool> onRaceChange = (isBlack) =>
                {
                    toggleRaceBlack.IsVisible = isBlack;
                    toggleRaceWhite.IsVisible = !isBlack;
                };
                imageAA.Tap += (s, e) => { onRaceChange(true); };
                imageCau.Tap += (s, e) => { onRaceChange(false); };
                // Race starts on the non-African-American choice.
                onRaceChange(false);
            }

            calcButton.Tap += async (s, e) =>
                {
                    // Both fields must be non-empty before any parsing. The alert is awaited and
                    // the handler then stops.
                    if (string.IsNullOrEmpty(textCreatinine.Text) || string.IsNullOrEmpty(textAge.Text))
                    {
                        await DisplayAlert(PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_AlertTitle, PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_AlertText, PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_Close);
                        return;
                    }

                    double creatinineValue = 0;
                    try
                    {
                        creatinineValue = Convert.ToDouble(textCreatinine.Text);
                    }
                    catch
                    {
                        DisplayAlert(PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_AlertTitle, PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_AlertCrea, PersonalNefroCalc.Lang.LocalizedResources.BaseFormulaPage_Close);
                        return;
                    }

                    var input = new FormulaInput()
                    {
                        FormulaType = FormulaType,
                        IsBlack = HideRace || toggleRaceBlack.IsVisible,
                        IsMale = toggleGenderMale.IsVisible,
                        Creatinine = creatinineValue,
                        Age = (int)Convert.ToDouble(textAge.Text),
                        IsCreatinineMMOL = !switchCreatinineUnit.IsToggled
                    };
                    var output = App.Globals.Engine.CalcFormula(input);
                    // "n2" gives two decimals with culture-specific group separators, for example
                    // 1234.567 becomes "1,234.57" under en-US.
                    textResult.Text = output.Value.ToString("n2");

                    // The marker moves along the 576 unit bar in proportion to Ratio. At scale 1,
                    // a Ratio of 0.5 shifts it 288 units to the bar's middle, and a Ratio of 1
                    // puts it at the bar's end.
                    imageAnchor.TranslationX = 576 * output.Ratio * App.Globals.ScaleDpiX;
                };
        }

        /// <summary>
        /// Wraps FormulaTitle in one bold black span in the title font. Override this for richer
        /// multi-span headings.
        /// </summary>
        protected virtual FormattedString FormulaTitleString
        {
            get
            {
                var result = new FormattedString();
                result.Spans.Add(new Span()
                {
                    Text = FormulaTitle,
                    ForegroundColor = Color.Black,
                    FontFamily = App.Globals.FontTitle.FontFamily,
                    FontSize = App.Globals.FontTitle.FontSize,
                    FontAttributes = FontAttributes.Bold
                });
                return result;
            }
        }

        /// <summary>
        /// Read only by FormulaTitleString. Subclasses override it to set the page heading text.
        /// </summary>
        protected virtual string FormulaTitle
        {
            get { return string.Empty; }
        }
    }
}
