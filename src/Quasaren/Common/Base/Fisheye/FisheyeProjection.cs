namespace Quasaren.Common.Base.Fisheye
{
    /// <summary>
    /// Fisheye type of projection used for conversion.
    /// </summary>
    public enum FisheyeProjection
    {
        /// <summary>
        /// Stereographic projection.
        /// </summary>
        stereographic,
      
        /// <summary>
        /// Equisolid projection.
        /// </summary>
        equisolid,
        
        /// <summary>
        /// Equidistant projection.
        /// </summary>
        equidistant,
        
        /// <summary>
        /// Orthographic projection.
        /// </summary>
        orthographic,

        Equidistant = equidistant,

        Equirectangular = 4,
        EquiangularEquidistant = 5,
        ufov = 6
    }
}
