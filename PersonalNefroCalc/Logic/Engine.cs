/*
 * Turns a FormulaInput into a FormulaOutput. CalcFormula first converts creatinine to mg/dL when
 * the input is flagged as mmol, then picks one of three creatinine-based formulas by FormulaType.
 * It then derives Ratio from Value and records the formula name in App.Globals.StatLog.
 * FormulaInput and FormulaOutput only carry properties.
 */
using System;

namespace PersonalNefroCalc.Logic
{
    public class Engine
    {
        public FormulaOutput CalcFormula(FormulaInput input)
        {
            FormulaOutput output = new FormulaOutput();

            double crea = input.Creatinine;

            if (input.IsCreatinineMMOL)
            {
                // Converts to mg/dL, e.g. 88.4 becomes 1.0.
                crea = crea/88.4;
            }

            switch (input.FormulaType)
            {
                case FormulaType.MDRD:
                    double raceMDRD = input.IsBlack ? 1.210 : 1.000;
                    double sexMDRD = input.IsMale ? 1.000 : 0.742;

                    // MDRD: 186 × crea^-1.154 × age^-0.203, scaled for sex and race; Math.Max
                    // keeps it non-negative.
                    output.Value = Math.Max(0, 186 * Math.Pow(crea, -1.154) * Math.Pow(input.Age, -0.203) * sexMDRD * raceMDRD);
                    // The MDRD result is multiplied by 0.94086 after the Math.Max clamp, so 100
                    // becomes about 94.1. Zero creatinine or zero age makes the product infinite,
                    // and the later clamp then gives Ratio 1.
                    output.Value *= 0.94086;
                    output.Ratio = 0.1;
                    break;
                case FormulaType.CKD:
                    // The sex-specific knee: 0.9 for men, 0.7 for women; below it alfa applies,
                    // above it -1.209.
                    double sexfactor = input.IsMale ? 0.9 : 0.7;
                    double alfa = input.IsMale ? -0.411 : -0.329;
                    double raceCKD = input.IsBlack ? 1.159 : 1.000;
                    double sexCKD = input.IsMale ? 1.000 : 1.018;

                    // When creatinine equals the knee, both the Min and Max terms are 1. The
                    // result is then just 141 × 0.993^age × sex × race.
                    output.Value = 141 * Math.Pow(Math.Min(1, crea/sexfactor), alfa) * Math.Pow(Math.Max(1, crea/sexfactor), -1.209)*Math.Pow(0.993, input.Age)*sexCKD*raceCKD;
                    output.Ratio = 0.1;
                    break;
                case FormulaType.Mayo:
                    double sexMayo = input.IsMale ? 0 : -0.205;
                    // Creatinine below 0.8 is raised to 0.8 before the Mayo formula.
                    crea = Math.Max(0.8, crea);
                    // Worked case: a man aged 50 with creatinine 1.0 gives exp(1.911 + 5.249 −
                    // 2.114 − 0.343) = exp(4.703), about 110.3.
                    output.Value = Math.Exp(1.911 + 5.249/crea - 2.114/Math.Pow(crea, 2) - 0.00686*input.Age + sexMayo);
                    output.Ratio = 0.1;
                    break;
                // An unlisted FormulaType gives a random Ratio. Value is that Ratio times 100,
                // truncated to a whole number from 0 to 99.
                default:
                    Random rand = new Random();
                    output.Ratio = rand.NextDouble();
                    output.Value = (int) (output.Ratio*100);
                    break;
            }

            // Every branch's Ratio is replaced here: Value/160 clamped to 0..1, e.g. 80 gives 0.5.
            output.Ratio = Math.Min(1, Math.Max(0, output.Value/160));
            // Logging runs for every branch, including the random one, with the enum name as the
            // key.
            App.Globals.StatLog.Calculate(input.FormulaType.ToString());
            return output;
        }
    }

    public class FormulaInput
    {
        public FormulaType FormulaType { get; set; }
        public int Age { get; set; }
        public bool IsBlack { get; set; }
        public bool IsMale { get; set; }
        public double Creatinine { get; set; }
        public bool IsCreatinineMMOL { get; set; }
    }

    public class FormulaOutput
    {
        public double Value { get; set; }
        public double Ratio { get; set; }
    }
}
