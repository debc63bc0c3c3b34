namespace DM2008Steel.DM2008GlobalCostants
{
    /// <summary>
    /// The seismic role of a steel member (DM2008): moment resisting frame (MRF), concentric bracing
    /// frame and eccentric bracing frame members. The members-definition page (017) names the same
    /// roles by element kind and frame (DM2008steelBeamMRFPrimary …) and the concentric bracing
    /// checks (019) name the bracing columns CBracingColumnElement; those names share the value of
    /// the role they mean. Values are stored with the model, so they must not change.
    /// </summary>
    public enum DM2008SteelElementType
    {
        MRF_PRIMARY_BEAM = 0,
        DM2008steelBeamMRFPrimary = MRF_PRIMARY_BEAM,

        MRF_SECONDARY_BEAM = 1,
        DM2008steelBeamMRFSecondary = MRF_SECONDARY_BEAM,

        /// <summary>Reduced beam section (dog-bone) beam of a moment resisting frame.</summary>
        MRF_RBS_BEAM = 2,

        MRF_COLUMN = 3,
        DM2008steelColumnMRFPrimary = MRF_COLUMN,

        /// <summary>Cross (X) diagonals of a concentric bracing.</summary>
        X_CONCENTRIC_BRACINGS = 4,
        DM2008steelBarhCONCPrimary = X_CONCENTRIC_BRACINGS,

        /// <summary>Single diagonals of a concentric bracing.</summary>
        DIAGONAL_CONCENTRIC_BRACINGS = 5,
        DM2008steelBracing = DIAGONAL_CONCENTRIC_BRACINGS,

        /// <summary>Diagonals of a V (chevron) concentric bracing.</summary>
        V_CONCENTRIC_BRACINGS = 6,
        DM2008steelBarvCONCPrimary = V_CONCENTRIC_BRACINGS,

        BEAM_CONCENTRIC_BRACINGS = 7,
        DM2008steelBeamCONCPrimary = BEAM_CONCENTRIC_BRACINGS,

        /// <summary>The beam a V bracing meets.</summary>
        BEAM_V_CONCENTRIC_BRACINGS = 8,
        DM2008steelBeamCONCSecondary = BEAM_V_CONCENTRIC_BRACINGS,

        COLUMNS_CONCENTRIC_BRACINGS = 9,
        DM2008steelColumnCONCPrimary = COLUMNS_CONCENTRIC_BRACINGS,
        CBracingColumnElement = COLUMNS_CONCENTRIC_BRACINGS,

        /// <summary>Horizontal links of an eccentric bracing (the beam segment between the diagonals).</summary>
        ECCENTRIC_BRACINGS_HORIZONTAL_LINKS = 10,
        DM2008steelBeamECCSecondary = ECCENTRIC_BRACINGS_HORIZONTAL_LINKS,

        /// <summary>Vertical links of an eccentric bracing.</summary>
        ECCENTRIC_BRACINGS_VERTICAL_LINKS = 11,
        DM2008steelColumnECCSecondary = ECCENTRIC_BRACINGS_VERTICAL_LINKS,

        ECCENTRIC_BRACINGS_BEAMS = 12,
        DM2008steelBeamECCPrimary = ECCENTRIC_BRACINGS_BEAMS,

        ECCENTRIC_BRACINGS_COLUMNS = 13,
        DM2008steelColumnECCPrimary = ECCENTRIC_BRACINGS_COLUMNS,

        ECCENTRIC_BRACINGS_DIAGONALS = 14,
        DM2008steelBracketingECC = ECCENTRIC_BRACINGS_DIAGONALS,
    }
}
