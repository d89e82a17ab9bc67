using System.Collections.Generic;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Shared.Models.Responses
{
    /// <summary>
    /// What signing one package item needs: the item with its signers, how many must sign, and
    /// whether one of them is missing.
    /// </summary>
    public class SigningInfo : SDKModel
    {
        public SeatPackageItem seat_package_item { get; set; }
        public List<DocumentSigner> signers { get; set; }
        public int signers_required { get; set; }
        public bool missing_signer { get; set; }
    }
}

namespace Talrolio.SDK.Shared.Models.Requests
{
    /// <summary>
    /// A ready-made path setup that a faction can add.
    /// </summary>
    public class WellKnownPathConfiguration
    {
    }

    /// <summary>
    /// The web page a recipe is scraped from.
    /// </summary>
    public class ScrapeRecipeInput
    {
        public string url { get; set; }
    }
}
