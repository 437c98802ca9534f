/*
 * Checks the kidney-formula pages through their UI and the calculation engine directly. The UI
 * tests type age and creatinine into the page's entries, tap the calculate button, and read either
 * the newest alert or the result entry. The engine tests build a FormulaInput and check each
 * formula's value, the Mayo creatinine floor and the ratio clamped to 0 to 1.
 */
using System;
using System.Linq;
using Android.App;
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Logic;
using Xamarin.Forms;
using Xunit;

namespace PersonalNefroCalc.Tests
{
	public class FormulaTests
	{
		static MyEntry[] Entries()
		{
			// Age, creatinine and result, in the page's order.
			return AppRun.Find<MyEntry>().ToArray();
		}

		/// <summary>
		/// Counts dialogs before typing, so only an alert raised by this tap is returned; null
		/// means the calculation showed none.
		/// </summary>
		static Dialog Calculate(string age, string creatinine)
		{
			var shown = Host.Dialogs.Count;
			var entries = Entries();
			AppRun.Type(entries[0], age);
			AppRun.Type(entries[1], creatinine);
			AppRun.Tap(AppRun.Find<ResponsiveButton>().Single());
			return Host.Dialogs.Skip(shown).LastOrDefault();
		}

		[Fact]
		public void CkdEpiShowsTheValueAndMovesTheAnchor()
		{
			AppRun.Start();
			AppRun.Open("CKDPage");
			AppRun.Tap(AppRun.Image("sign_female"));
			AppRun.Tap(AppRun.Image("sign_african_american"));
			// After this tap, creatinine 1.0 gives the engine's non-mmol value (IsCreatinineMMOL
			// false) for a female, African-American, age 60.
			AppRun.Tap(AppRun.Find<StateButton>().Single());

			Assert.Null(Calculate("60", "1.0"));

			// The entry shows the engine's 70.913475 rounded to two decimals.
			Assert.Equal("70.91", Entries()[2].Text);
			var anchor = AppRun.Find<MyImage>().Single(i => ((FileImageSource) i.Source).File == "anchor");
			// The anchor moves by 576 times the ratio (value over 160), scaled by ScaleDpiX: 576 ×
			// 70.913475 / 160 ≈ 255.29 before scaling.
			Assert.Equal(576 * 70.913475 / 160 * App.Globals.ScaleDpiX, anchor.TranslationX, 3);
		}

		[Fact]
		public void AnEmptyFieldOrAnUnreadableCreatinineGivesAnAlertAndNoResult()
		{
			AppRun.Start();
			AppRun.Open("CKDPage");

			var empty = Calculate("", "1.0");
			Assert.Equal(new[] { "Error!", "Please select race and gender and indicate age. Thank you!" }, new[] { empty.Title, AppRun.Message(empty) });
			AppRun.Click(empty, "Close");
			// The result entry stays null after an alert, so a failed calculation leaves no stale
			// value.
			Assert.Null(Entries()[2].Text);

			var unreadable = Calculate("60", "abc");
			Assert.Equal("Remember to fill in the level of creatinine", AppRun.Message(unreadable));
			AppRun.Click(unreadable, "Close");
			Assert.Null(Entries()[2].Text);
		}

		[Fact]
		public void MayoHasNoRaceStepAndMdrdCalculates()
		{
			AppRun.Start();
			AppRun.Open("MayoPage");
			Assert.DoesNotContain(AppRun.Find<ResponsiveImage>(), i => ((FileImageSource) i.Source).File == "sign_african_american");
			AppRun.Tap(AppRun.Find<StateButton>().Single());
			Calculate("40", "0.5");
			Assert.Equal("133.58", Entries()[2].Text);

			AppRun.Tap(AppRun.Find<SimpleResponsiveButton>().Single(b => ((FileImageSource) b.Source).File == "button_close"));
			AppRun.Opened("MainPage");
			AppRun.Open("MdrdPage");
			AppRun.Tap(AppRun.Find<StateButton>().Single());
			Calculate("70", "1.2");
			Assert.Equal("59.86", Entries()[2].Text);
		}
	}

	public class EngineTests
	{
		static FormulaOutput Calc(FormulaType type, bool male, bool black, double crea, bool mmol, int age)
		{
			return App.Globals.Engine.CalcFormula(new FormulaInput { FormulaType = type, IsMale = male, IsBlack = black, Creatinine = crea, IsCreatinineMMOL = mmol, Age = age });
		}

		public EngineTests()
		{
			// xUnit builds a new instance for each fact, so the app is started before every engine
			// test.
			AppRun.Start();
		}

		[Fact]
		public void EachFormulaGivesItsPublishedValue()
		{
			Assert.Equal(87.369677, Calc(FormulaType.CKD, true, false, 88.4, true, 50).Value, 3);
			Assert.Equal(70.913475, Calc(FormulaType.CKD, false, true, 1.0, false, 60).Value, 3);
			Assert.Equal(53.739938, Calc(FormulaType.MDRD, false, true, 1.2, false, 70).Value, 3);
			Assert.Equal(108.823249, Calc(FormulaType.Mayo, false, false, 0.5, false, 40).Value, 3);
		}

		[Fact]
		public void MayoRaisesCreatinineBelowTheFloorTo0Point8()
		{
			// Creatinine 0.3 is raised to the floor and gives the same value as 0.8, while 1.0,
			// above the floor, gives a lower one.
			Assert.Equal(Calc(FormulaType.Mayo, true, false, 0.8, false, 40).Value, Calc(FormulaType.Mayo, true, false, 0.3, false, 40).Value);
			Assert.True(Calc(FormulaType.Mayo, true, false, 1.0, false, 40).Value < Calc(FormulaType.Mayo, true, false, 0.8, false, 40).Value);
		}

		[Fact]
		public void RatioIsTheValueOver160ClampedTo0To1()
		{
			Assert.Equal(70.913475 / 160, Calc(FormulaType.CKD, false, true, 1.0, false, 60).Ratio, 4);
			// A very low creatinine at age 20 gives a value over 160, so the ratio is clamped to
			// 1; above, 70.913475 / 160 ≈ 0.4432 stays as it is.
			Assert.Equal(1, Calc(FormulaType.CKD, false, false, 0.1, false, 20).Ratio);
		}
	}
}
