/*
 * Shared columns for evaluation rows: Agence, Mois, Numero, the supplier and evaluator fields, a
 * required NoteGlobale and four nullable category notes. Concrete subclasses map these to their
 * tables. The copy constructor lets a subclass be built from any other row of this family.
 */
using System;

namespace Dravotra.Reports.Commons.Models.Entities.KpiAchatEvaluation
{
    public abstract class AbstractKpiAchatEvaluationEntity : AbstractKpiEntity, IKpiAchatEvaluationEntity
	{
        public bool Deleted { get; set; }
        public string Agence { get; set; }
        public DateTime Mois { get; set; }
        public string Numero { get; set; }
        public string FournisseurConcerne { get; set; }
        public string TypeFounisseur { get; set; }
        public string Evaluateur { get; set; }
        public string EvaluateurId { get; set; }
        public double NoteGlobale { get; set; }
        /// <summary>
        /// These four may be null, while NoteGlobale is a plain double that defaults to 0 and
        /// cannot be null.
        /// </summary>
        public double? NotePratiqueCommerciales { get; set; }
        public double? NoteSecurite { get; set; }
        public double? NoteEnvironnement { get; set; }
        public double? NoteQualiteOperation { get; set; }
        public AbstractKpiAchatEvaluationEntity() { }
        /// <summary>
        /// Copies every field, including the inherited Id, Creation and Update, so the copy keeps
        /// the source's key; a null argument throws NullReferenceException. Mois is copied with its
        /// Kind unchanged.
        /// </summary>
        public AbstractKpiAchatEvaluationEntity(AbstractKpiAchatEvaluationEntity entity)
        {
            Id = entity.Id;
            Creation = entity.Creation;
            Update = entity.Update;
            Deleted = entity.Deleted;
            Agence = entity.Agence;
            Mois = entity.Mois;
            Numero = entity.Numero;
            FournisseurConcerne = entity.FournisseurConcerne;
            TypeFounisseur = entity.TypeFounisseur;
            Evaluateur = entity.Evaluateur;
            EvaluateurId = entity.EvaluateurId;
            NoteGlobale = entity.NoteGlobale;
            NotePratiqueCommerciales = entity.NotePratiqueCommerciales;
            NoteSecurite = entity.NoteSecurite;
            NoteEnvironnement = entity.NoteEnvironnement;
            NoteQualiteOperation = entity.NoteQualiteOperation;
        }
    }
}
