using System.Collections.Generic;
using System.Linq;
using Pritelio.Zalvitro.Interfaces;
using Pritelio.Zalvitro.Parser;

namespace TheoreticalFragmentation
{
    /// <summary>
    /// The structure of a fragment, read from the SDF text the fragmentation service returns for it.
    /// </summary>
    public class SdfStringAdapter
    {
        private readonly IStructuredCompound compound;

        public SdfStringAdapter(string sdf)
        {
            // null structure when the text holds no readable record
            this.compound = new SdfReader().ReadText(sdf).FirstOrDefault();
        }

        public IList<IStructuredAtomModel> Atoms
        {
            get { return this.compound == null ? null : this.compound.Atoms; }
        }

        public IList<IStructuredBondModel> Bonds
        {
            get { return this.compound == null ? null : this.compound.Bonds; }
        }

        public IList<IStructuredGroupModel> Groups
        {
            get { return this.compound == null ? null : this.compound.Groups; }
        }
    }
}
