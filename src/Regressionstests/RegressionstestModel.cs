/*
 * Defines the result grades of a regression comparison and a view that only receives WpaResults
 * lists.
 */
using System.Collections.Generic;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Database.Wartung;

namespace QuareTix.GeoTSol.Wartung.Regressionstests
{
    public enum ResultState { Identical, SmallError, MediumError, BigError, Undefined, Invalid};

    interface IRegressionstestsView
    {
        List<WpaResults> Ergebnisse { set; }
    }
}
