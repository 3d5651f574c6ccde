/*
 * Checks the cubic-spline resampling of weighings against values that can be worked out by hand,
 * then each piece it rests on: the natural spline, the tridiagonal solver, linear interpolation
 * and the array extensions. Each test builds small arrays, calls one method and compares exact or
 * rounded results. The checks include the null returned for points out of range or for rejected X
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BasicInterpolation;
using TridiagonalMatrix;
using WelmeNo.src.calcul;
using WelmeNo.src.objects;
using Xunit;

namespace WelmeNo.Tests
{
    /// <summary>
    /// Rééchantillonnage par spline cubique, et ce sur quoi il repose : la spline, la matrice
    /// tridiagonale, l'interpolation linéaire et les extensions de tableaux.
    /// </summary>
    public class InterpolationTests
    {
        [Fact]
        public void Reechantillonnage_GrilleInclusiveSurLaSpline()
        {
            DateTime debut = new DateTime(2019, 6, 10, 10, 0, 0);
            // Des pesées toutes les 2 s sur une droite : la spline les suit entre elles aussi.
            var rapids = Enumerable.Range(0, 6).Select(i => new RapidObject(7, debut.AddSeconds(2 * i), 100 + 4 * i)).ToList();

            // Six weighings 2 s apart that rise by 4 each step lie on a line of slope 2 per
            // second, so a 1 s grid gives 100, 102, … up to 120.
            var grille = Reechantillonnage.GetRapidReechantillonnes(rapids, 1, debut, debut.AddSeconds(12));
            // 10:00:11 et 10:00:12 sont après la dernière pesée : la spline n'y donne rien.
            Assert.Equal(Enumerable.Range(0, 11).Select(i => debut.AddSeconds(i)), grille.Select(r => r.DateHeureReference));
            Assert.Equal(Enumerable.Range(0, 11).Select(i => 100 + 2.0 * i), grille.Select(r => Math.Round(r.Poids, 4)));
            Assert.All(grille, r => Assert.Equal(7, r.Animal));

            // A step of 0 over a five-second window is expected to give six points.
            Assert.Equal(6, Reechantillonnage.GetRapidReechantillonnes(rapids, 0, debut, debut.AddSeconds(5)).Count);
            // With no weighings the result is an empty list, not null.
            Assert.Empty(Reechantillonnage.GetRapidReechantillonnes(new List<RapidObject>(), 1, debut, debut.AddSeconds(5)));
        }

        [Fact]
        public void SplineCubique_Naturelle()
        {
            var spline = new CubicSplineInterpolation(new double[] { 0, 1, 2 }, new double[] { 0, 1, 0 });
            // Natural ends set the second derivatives there to zero; with h = 1, 4·M1 = 6·(0 − 2·1
            // + 0) gives M1 = −3, and on [0, 1] S(0.5) = M1·0.125/6 + (1 − M1/6)·0.5 = −0.0625 +
            // 0.75 = 0.6875.
            Assert.Equal(0.6875, spline.Interpolate(0.5).Value, 10);
            Assert.Equal(1, spline.Interpolate(1).Value, 10);
            // At the last X the value is the last Y; below the first X the test expects 0, and
            // above the last X null.
            Assert.Equal(0, spline.Interpolate(2));
            Assert.Equal(0, spline.Interpolate(-1));
            Assert.Null(spline.Interpolate(2.5));

            var quatre = new CubicSplineInterpolation(new double[] { 0, 1, 3, 4 }, new double[] { 0, 2, 2, 0 });
            Assert.Equal(2, quatre.Interpolate(3).Value, 10);
            // Between the equal knots at 1 and 3, the curve rises above 2 rather than staying
            // flat.
            Assert.True(quatre.Interpolate(2).Value > 2);

            // Deux points : le système est vide et la spline est la droite qui les joint.
            Assert.Equal(2, new CubicSplineInterpolation(new double[] { 0, 2 }, new double[] { 0, 4 }).Interpolate(1));
            // Des X refusés (répétés, non triés) laissent la spline sans valeur.
            Assert.Null(new CubicSplineInterpolation(new double[] { 0, 1, 1 }, new double[] { 0, 1, 2 }).Interpolate(1));
            Assert.Null(new CubicSplineInterpolation(new double[] { 0, 2, 1 }, new double[] { 0, 1, 2 }).Interpolate(1));
        }

        [Fact]
        public void Tridiagonale_ResoutEtRefuseUneMatriceNonCarree()
        {
            var matrice = new double[,] { { 2, 1, 0 }, { 1, 2, 1 }, { 0, 1, 2 } };
            // 2·1 + 1·2 = 4, 1 + 4 + 3 = 8 and 2 + 6 = 8.
            Assert.Equal(new double[] { 1, 2, 3 }, new Tridiagonal().Solve(matrice, new double[] { 4, 8, 8 }).Select(x => Math.Round(x, 10)));
            Assert.Equal(new double[] { 2 }, new Tridiagonal().Solve(new double[,] { { 4 } }, new double[] { 8 }));
            // A 2×3 matrix is refused with null, not with an exception.
            Assert.Null(new Tridiagonal().Solve(new double[2, 3], new double[2]));
        }

        [Fact]
        public void Lineaire_EntreVoisins()
        {
            var lineaire = new LinearInterpolation(new double[] { 0, 10, 20 }, new double[] { 2, 4, 0 });
            // 2.5 is a quarter of the way from 0 to 10, so 2 + 0.25·(4 − 2) = 2.5; 15 is halfway
            // between 4 and 0, which gives 2.
            Assert.Equal(2.5, lineaire.Interpolate(2.5));
            Assert.Equal(2, lineaire.Interpolate(15));
            // Below the first X the first Y is expected; at the last X its own Y, and past it
            // null.
            Assert.Equal(2, lineaire.Interpolate(-5));
            Assert.Equal(0, lineaire.Interpolate(20));
            Assert.Null(lineaire.Interpolate(21));

            // Repeated or decreasing X values give null for any query.
            Assert.Null(new LinearInterpolation(new double[] { 0, 10, 10 }, new double[] { 2, 4, 0 }).Interpolate(5));
            Assert.Null(new LinearInterpolation(new double[] { 0, 20, 10 }, new double[] { 2, 0, 4 }).Interpolate(15));
        }

        [Fact]
        public void Extensions_DiffScaleDiagSortedList()
        {
            Assert.Equal(new double[] { 3, 5 }, new double[] { 1, 4, 9 }.Diff());
            // Scale multiplies element by element by default.
            Assert.Equal(new double[] { 2, 6 }, new double[] { 1, 2 }.Scale(new double[] { 2, 3 }));
            var diviseurs = new double[] { 2, 0 };
            // With false it divides, and a zero divisor is replaced by 1e-5 in the caller's own
            // array: 2 / 1e-5 = 200000.
            Assert.Equal(new double[] { 2, 200000 }, new double[] { 4, 2 }.Scale(diviseurs, false).Select(x => Math.Round(x, 6)));
            Assert.Equal(1.0e-5, diviseurs[1]);
            // Diag fills the diagonal of a square matrix and returns null for a non-square one.
            Assert.Equal(new double[,] { { 1, 0 }, { 0, 2 } }, new double[2, 2].Diag(new double[] { 1, 2 }));
            Assert.Null(new double[2, 3].Diag(new double[] { 1, 2 }));
            var tableau = new[] { 3, 1, 2 };
            // SortedList returns a sorted copy, and the source keeps its order.
            Assert.Equal(new[] { 1, 2, 3 }, tableau.SortedList());
            Assert.Equal(new[] { 3, 1, 2 }, tableau);
        }
    }
}
