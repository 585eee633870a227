/*
 * Carries the option ids chosen for one row of a matrix question, keyed by row id.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class MatrixResponseDto
    {
        public string RowId { get; set; }
        public IList<string> SelectedOptions { get; set; }
    }
}
