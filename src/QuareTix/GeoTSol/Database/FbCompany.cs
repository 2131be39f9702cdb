/*
 * A company record as PostgresDatabase reads and upserts it; AlternateNames starts empty and is
 * filled by ReadCompanies, while UpdateCompany leaves stored alternate names untouched.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Database
{
    public class FbCompany
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime UpdatedAt { get; set; }
        public bool UserDefined { get; set; }
        public List<string> AlternateNames { get; set; } = new List<string>();
    }
}
