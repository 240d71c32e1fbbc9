/*
 * Keeps the SSO identity provider in memory, seeded from the handler, and hands itself to the
 * handler's Persist on each real change.
 */
namespace DeepL.Models.OptionsHandling
{
	internal class PersistedInput : IPersistedInput
	{
		private readonly IPersistedInputHandling handling;
		private string ssoIdentityProvider;

		public string SsoIdentityProvider
		{
			get => ssoIdentityProvider;
			set
			{
                // String equality is ordinal, so assigning the same value, including null twice,
                // skips a redundant Persist call.
                if (value == ssoIdentityProvider)
                {
                    return;
                }

				ssoIdentityProvider = value;
				handling.Persist(this);
			}
		}

		public PersistedInput(IPersistedInputHandling handling)
		{
			this.handling = handling;
			ssoIdentityProvider = handling.SsoIdentityProvider;
		}
	}
}
