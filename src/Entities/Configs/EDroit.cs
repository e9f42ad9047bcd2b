using System.ComponentModel;
using Hydra.Model.Attributes;

namespace Dravotra.Reports.Commons.Models.Entities.Configs;

/// <summary>
/// Access rights; members are stored by position, so insert new ones only at the end.
/// </summary>
public enum EDroit
{
    /// <summary>
    /// seulement les Datas (tables) de l'agence
    /// </summary>
    DataSonAgence,

    /// <summary>
    /// toutes les Datas (tables) de toutes les agences
    /// </summary>
    DataToutesAgences,

    Kpi_GestionDroit,

    /// <summary>
    /// Addition des KPI en favori
    /// </summary>
    [Description("Accès aux favoris")]
    Kpi_Favoris,


    /// <summary>
    /// Accès à toutes les pages KPI CarLoss, nécessaire pour accéder à la page d'accueil CarLoss
    /// </summary>
    [Description("Accès aux Kpi CarLoss")]
    [AccessPage]
    Kpi_CarLoss,

    /// <summary>
    /// Accès à toutes les pages KPI Achat - Evaluation, nécessaire pour accéder à la page d'accueil Achat - Evaluation
    /// </summary>
    [Description("Accès aux Kpi Achats")]
    [AccessPage]
    Kpi_AchatEvaluation,


    /// <summary>
    /// Accès aux RoutesOperationnelles
    /// </summary>
    ROC_Portail
}
