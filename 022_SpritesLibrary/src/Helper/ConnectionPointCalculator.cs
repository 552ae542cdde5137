/*
 * Spreads the endpoints of several relation lines that meet the same side of an artifact sprite so
 * they sit side by side rather than on top of each other. Both overloads count the relations in
 * the artifact's collection that attach at the same connection side, and for EFCON and WFCON also
 * at the same field index. They then compute a starting offset that centers that group on the
 * given point. Next they walk the collection in order, adding one spacing step for each earlier
 * match until they reach the relation or point being placed. The offset moves X for PCON and SCON
 * and Y for every other side; any exception, or not finding the target, yields the input point
 * unchanged.
 */
using System;
using SpritesLibrary;
namespace SpritesLibrary.Helper
{
    public class ConnectionPointCalculator
    {
        /// <summary>
        /// Holds no state; both methods are static.
        /// </summary>
        public ConnectionPointCalculator()
        {

        }

        /// <summary>
        /// isSource picks which end of the relation is placed: the source end matches against
        /// getOriginalSource() and csp.ps2.confieldindex, the destination end against
        /// getOriginalDest() and csp.ps3.confieldindex. If csp is not an ArtifactRelationSprite,
        /// the cast throws and the catch returns p.
        /// </summary>
        public static System.Drawing.Point getLocation(ConnectionSprite csp, bool isSource, System.Drawing.Point p, PointSprite.Connection connection)
        {
            try
            {
                // Spacing between neighbouring lines; EFCON and WFCON get a tighter spacing of 5.
                int r_ConnectionHeight = 10;
                if (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON)
                {
                    r_ConnectionHeight = 5;
                }
                
                ArtifactRelationSprite rsp = (ArtifactRelationSprite)csp;
                
                int r_YOffset = 0;
                int r_Even = 0;
                int r_Add = 0;
                int r_Index = 0;
                // Assigned in both branches and reused by the placement loop, so counting and
                // placing walk the same collection in the same order.
                ArtifactRelationSpriteCollection con;
                if (isSource)
                {
                    con = rsp.getSource().artifactData.relations;
                    // A relation counts if either endpoint (ps2 or ps3) sits on the original
                    // source with the same connection; for field connections that endpoint's field
                    // index must also equal this relation's ps2 field index. A relation matching
                    // through both endpoints still counts once.
                    foreach (ArtifactRelationSprite con_rsp in con)
                    {
                        if (
                            (con_rsp.ps2.conSprite == rsp.getOriginalSource() && con_rsp.ps2.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            || (con_rsp.ps3.conSprite == rsp.getOriginalSource() && con_rsp.ps3.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            ||
                            (
                            (con_rsp.ps2.conSprite == rsp.getOriginalSource() && con_rsp.ps2.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps2.confieldindex == csp.ps2.confieldindex)
                            || (con_rsp.ps3.conSprite == rsp.getOriginalSource() && con_rsp.ps3.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps3.confieldindex == csp.ps2.confieldindex)
                            )
                            )
                        r_Index += 1;
                    }
                    // Centering example: with spacing 10 and 3 matches, 3/2 is 1 and the count is
                    // odd, so the start is -10 and the lines land at -10, 0 and 10. With 4 matches
                    // the start is -20 + 5 = -15, giving -15, -5, 5 and 15, so the group is
                    // symmetric around p.
                    r_Even = r_Index % 2;
                    if (r_Even == 0)
                        r_Add = r_ConnectionHeight / 2;
                    r_YOffset = -r_ConnectionHeight * (r_Index / 2) + r_Add;
                }
                else
                {
                    // Mirror of the source branch for the destination end, using getDest(),
                    // getOriginalDest() and this relation's ps3 field index.
                    con = rsp.getDest().artifactData.relations;
                    foreach (ArtifactRelationSprite con_rsp in con)
                    {
                        if (
                            (con_rsp.ps2.conSprite == rsp.getOriginalDest() && con_rsp.ps2.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            || (con_rsp.ps3.conSprite == rsp.getOriginalDest() && con_rsp.ps3.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            ||
                            (
                            (con_rsp.ps2.conSprite == rsp.getOriginalDest() && con_rsp.ps2.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps2.confieldindex == csp.ps3.confieldindex)
                            || (con_rsp.ps3.conSprite == rsp.getOriginalDest() && con_rsp.ps3.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps3.confieldindex == csp.ps3.confieldindex)
                            )
                            )
                        r_Index += 1;
                    }
                    r_Even = r_Index % 2;
                    if (r_Even == 0)
                        r_Add = r_ConnectionHeight / 2;
                    r_YOffset = -r_ConnectionHeight * (r_Index / 2) + r_Add;
                }
                // Placement pass: each matching relation met before rsp moves the offset one step,
                // so a line's position follows its order in the collection.
                foreach (ArtifactRelationSprite con_rsp in con)
                {
                    // Tested before the match test so rsp never adds its own step; reaching it
                    // returns at once.
                    if (con_rsp == rsp)
                    {
                        // PCON and SCON shift the point along X; all other connection sides shift
                        // it along Y.
                        if (connection == PointSprite.Connection.PCON || connection == PointSprite.Connection.SCON)
                        {
                            return new System.Drawing.Point(p.X + r_YOffset, p.Y);
                        }
                        else return new System.Drawing.Point(p.X, p.Y + r_YOffset);
                    }
                    // Same matching rule as the counting loops, with isSource choosing the source
                    // or destination criteria so each step agrees with the count.
                    if (isSource &&
                            (
                            (con_rsp.ps2.conSprite == rsp.getOriginalSource() && con_rsp.ps2.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            || (isSource && con_rsp.ps3.conSprite == rsp.getOriginalSource() && con_rsp.ps3.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            ||
                            (
                            (isSource && con_rsp.ps2.conSprite == rsp.getOriginalSource() && con_rsp.ps2.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps2.confieldindex == csp.ps2.confieldindex)
                            || (isSource && con_rsp.ps3.conSprite == rsp.getOriginalSource() && con_rsp.ps3.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps3.confieldindex == csp.ps2.confieldindex)
                            )
                            )
                            || (!isSource &&
                            (
                            (con_rsp.ps2.conSprite == rsp.getOriginalDest() && con_rsp.ps2.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            || (!isSource && con_rsp.ps3.conSprite == rsp.getOriginalDest() && con_rsp.ps3.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            ||
                            (
                            (!isSource && con_rsp.ps2.conSprite == rsp.getOriginalDest() && con_rsp.ps2.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps2.confieldindex == csp.ps3.confieldindex)
                            || (!isSource && con_rsp.ps3.conSprite == rsp.getOriginalDest() && con_rsp.ps3.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps3.confieldindex == csp.ps3.confieldindex)
                            )
                            )
                            )
                    ) r_YOffset += r_ConnectionHeight;
                }
            }
            catch (Exception ex)
            { }
            // Reached when rsp is not in the collection or when anything inside the try threw; the
            // point comes back unshifted.
            return new System.Drawing.Point(p.X, p.Y);
        }
        /// <summary>
        /// Places a single endpoint rather than a whole relation: matches use csp.conSprite and
        /// csp.confieldindex together with the connection argument, and the walk stops at the
        /// relation that owns csp as ps2 or ps3.
        /// </summary>
        public static System.Drawing.Point getLocation(PointSprite csp, System.Drawing.Point p, PointSprite.Connection connection)
        {
            try
            {
                int r_ConnectionHeight = 10;
                if (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON)
                {
                    r_ConnectionHeight = 5;
                }
                int r_YOffset = 0;
                int r_Even = 0;
                int r_Add = 0;
                ArtifactSpriteData art;
                // For an aggregator sprite the relations come from its mainsprite's artifact data.
                // Any other conSprite is cast to ArtifactSprite, which throws for other types and
                // leads to the unchanged point.
                if (csp.conSprite is ArtifactAggregatorSprite)
                    art = ((ArtifactAggregatorSprite)csp.conSprite).mainsprite.artifactData;
                else
                    art = ((ArtifactSprite)csp.conSprite).artifactData;
                int r_Index = 0;
                // Counts relations with an endpoint on the same sprite and side; for EFCON and
                // WFCON that endpoint's field index must also equal csp.confieldindex.
                foreach (ArtifactRelationSprite con_rsp in art.relations)
                {
                    if (
                            (con_rsp.ps2.conSprite == csp.conSprite && con_rsp.ps2.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            || (con_rsp.ps3.conSprite == csp.conSprite && con_rsp.ps3.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            ||
                            (
                            (con_rsp.ps2.conSprite == csp.conSprite && con_rsp.ps2.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps2.confieldindex == csp.confieldindex)
                            || (con_rsp.ps3.conSprite == csp.conSprite && con_rsp.ps3.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps3.confieldindex == csp.confieldindex)
                            )
                            )
                        r_Index += 1;
                }
                // Same centering as the relation overload, but integer halving can leave it
                // off-center: with 2 matches at spacing 5 the start is -5 + 5/2 = -5 + 2 = -3, so
                // the lines land at -3 and 2.
                r_Even = r_Index % 2;
                if (r_Even == 0)
                    r_Add = r_ConnectionHeight / 2;
                r_YOffset = -r_ConnectionHeight * (r_Index / 2) + r_Add;
                
                // Second pass over the same relations; each match before the one holding csp
                // pushes the offset one step further.
                foreach (ArtifactRelationSprite con_rsp in art.relations)
                {
                    // Matching on the endpoint object itself ends the walk, so the relation
                    // holding csp gets the offset built up so far.
                    if (con_rsp.ps2 == csp || con_rsp.ps3 == csp)
                    {
                        if (connection == PointSprite.Connection.PCON || connection == PointSprite.Connection.SCON)
                            return new System.Drawing.Point(p.X + r_YOffset, p.Y);
                        else return new System.Drawing.Point(p.X, p.Y + r_YOffset);
                    }
                    // Same criteria as the counting loop, so the number of steps taken never
                    // exceeds the count used for centering.
                    if (
                            (con_rsp.ps2.conSprite == csp.conSprite && con_rsp.ps2.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            || (con_rsp.ps3.conSprite == csp.conSprite && con_rsp.ps3.connection == connection && connection != PointSprite.Connection.EFCON && connection != PointSprite.Connection.WFCON)
                            ||
                            (
                            (con_rsp.ps2.conSprite == csp.conSprite && con_rsp.ps2.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps2.confieldindex == csp.confieldindex)
                            || (con_rsp.ps3.conSprite == csp.conSprite && con_rsp.ps3.connection == connection && (connection == PointSprite.Connection.EFCON || connection == PointSprite.Connection.WFCON) && con_rsp.ps3.confieldindex == csp.confieldindex)
                            )
                            )
                        r_YOffset += r_ConnectionHeight;
                }
            }
            catch (Exception ex)
            { }
            // Returned when no relation holds csp or an exception occurred.
            return new System.Drawing.Point(p.X, p.Y);
        }

    }
}
