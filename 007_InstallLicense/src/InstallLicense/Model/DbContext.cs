/*
 * Holds the lookup lists for the model. Each property builds its list on first read by running the
 * matching type's static generator and caching the result, so later reads on the same instance
 * return the same objects and strings.
 */
using System.Collections.Generic;
using System.Linq;

namespace InstallLicense.Model
{
    public class DbContext
    {
        private List<Product> products;
        /// <summary>
        /// An empty result is still cached, because only a null field triggers a rebuild.
        /// </summary>
        public IEnumerable<Product> Products => products ?? (products = Product.GetProducts().ToList());

        private List<Country> countries;
        public IEnumerable<Country> Countries => countries ?? (countries = Country.GetCountries().ToList());

        private List<State> states;
        public IEnumerable<State> States => states ?? (states = State.GetStates().ToList());

        private List<Profession> professions;
        public IEnumerable<Profession> Professions => professions ?? (professions = Profession.GetProfessions().ToList());

        private List<Discipline> disciplines;
        public IEnumerable<Discipline> Disciplines => disciplines ?? (disciplines = Discipline.GetDisciplines().ToList());

        private List<ExternalProduct> externalProducts;
        public IEnumerable<ExternalProduct> ExternalProducts => externalProducts ?? (externalProducts = ExternalProduct.GetExternalProducts().ToList());
    }
}
