using System.Runtime.CompilerServices;

// The Sanselan binding uses the same internal _JniMarshal_* connector delegates.
[assembly: InternalsVisibleTo("Sanselan")]
