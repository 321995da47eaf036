/*
 * Represents a polynomial by its coefficients in ascending powers of x and evaluates it at a
 * point.
 */
using System;

namespace Jalterex.MathUtils
{
    public class PolynomialFunction
    {
        readonly double[] _coefficients;

        /// <exception cref="ArgumentNullException"></exception>
        public PolynomialFunction(params double[] coefficients)
        {
            if (coefficients == null)
            {
                throw new ArgumentNullException("coefficients");
            }
            // Copies the input, so later changes to the caller's array leave the polynomial
            // unchanged.
            _coefficients = new double[coefficients.Length];
            for (int i = 0; i < coefficients.Length; i++)
            {
                _coefficients[i] = coefficients[i];
            }
        }

        public double[] Coefficients
        {
            get
            {
                var result = new double[_coefficients.Length];
                // BlockCopy counts bytes, hence Length * sizeof(double), 8 bytes per element;
                // callers receive a copy and cannot change the stored coefficients.
                Buffer.BlockCopy(_coefficients, 0, result, 0, result.Length * sizeof(double));
                return result;
            }
        }

        public virtual double Evaluate(double x)
        {
            // Coefficient i multiplies x^i, and pow carries x^i from one step to the next.
            // Example: (1, 2, 3) at x = 2 gives 1, then 1 + 2·2 = 5, then 5 + 3·4 = 17. An empty
            // coefficient array throws IndexOutOfRangeException here.
            var result = _coefficients[0];
            var pow  = x;

            for (int i = 1; i < _coefficients.Length; i++)
            {
                result += _coefficients[i] * pow;
                pow *= x;
            }
            return result;
        }
    }
}
