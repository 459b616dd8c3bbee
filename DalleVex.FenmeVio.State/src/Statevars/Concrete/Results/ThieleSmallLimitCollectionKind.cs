using System;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The limits of a Thiele-Small result, one <see cref="ThieleSmallLimitKind"/> for each
    /// Thiele-Small parameter in the parameter's order (the ThieleSmallLimitCollection element).
    /// </summary>
    public class ThieleSmallLimitCollectionKind : ContainerKind
    {
        private readonly Dictionary<ThieleSmallParameter, ThieleSmallLimitKind> _limits = new Dictionary<ThieleSmallParameter, ThieleSmallLimitKind>();

        public ThieleSmallLimitCollectionKind()
            : base("ThieleSmallLimitCollection")
        {
            foreach (ThieleSmallParameter parameter in Enum.GetValues(typeof(ThieleSmallParameter)))
            {
                if (!_limits.ContainsKey(parameter))
                    _limits.Add(parameter, Add(new ThieleSmallLimitKind(parameter)));
            }
        }

        /// <summary>The limits of <paramref name="parameter"/>, or null for a parameter that has none.</summary>
        public ThieleSmallLimitKind this[ThieleSmallParameter parameter]
        {
            get
            {
                _limits.TryGetValue(parameter, out ThieleSmallLimitKind limit);
                return limit;
            }
        }
    }
}
