<?xml version="1.0" encoding="utf-8"?>
<!-- Texte de la deuxième partie, des renvois in fine et du certificat de conformité
     (root/deuxieme-partie, root/renvois-in-fine, root/certificat-conformite, sans espace de noms) :
     une page HTML, affichée telle quelle dans l'onglet du texte développé. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no" />

  <xsl:template match="/">
    <html>
      <body style="font-family:Verdana;font-size:9pt">
        <xsl:apply-templates select="root/deuxieme-partie" />
        <xsl:if test="root/renvois-in-fine/par">
          <h3>Renvois in fine</h3>
          <xsl:apply-templates select="root/renvois-in-fine/par" />
        </xsl:if>
        <xsl:if test="root/certificat-conformite/par">
          <h3>Certificat de conformité</h3>
          <xsl:apply-templates select="root/certificat-conformite/par" />
        </xsl:if>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="deuxieme-partie">
    <xsl:apply-templates select="par" />
    <xsl:if test="certificat-identite-parties/par">
      <h3>Certificat d'identité des parties</h3>
      <xsl:apply-templates select="certificat-identite-parties/par" />
    </xsl:if>
  </xsl:template>

  <xsl:template match="par">
    <div>
      <xsl:attribute name="style">
        <xsl:choose>
          <xsl:when test="@alignement = 'gauche'">text-align:left;</xsl:when>
          <xsl:when test="@alignement = 'droite'">text-align:right;</xsl:when>
          <xsl:when test="@alignement = 'centre'">text-align:center;</xsl:when>
          <xsl:when test="@alignement = 'justifie'">text-align:justify;</xsl:when>
        </xsl:choose>
        <xsl:if test="@graisse = 'gras'">font-weight:bold;</xsl:if>
        <xsl:if test="@italique = 'oui'">font-style:italic;</xsl:if>
        <xsl:if test="@souligne = 'oui'">text-decoration:underline;</xsl:if>
      </xsl:attribute>
      <xsl:apply-templates />
    </div>
  </xsl:template>

  <xsl:template match="br">
    <br />
  </xsl:template>

  <xsl:template match="table">
    <table border="1" cellspacing="0" cellpadding="2">
      <xsl:for-each select="table-body/table-row">
        <tr>
          <xsl:for-each select="table-cell">
            <td>
              <xsl:if test="@number-columns-spanned"><xsl:attribute name="colspan"><xsl:value-of select="@number-columns-spanned" /></xsl:attribute></xsl:if>
              <xsl:if test="@number-rows-spanned"><xsl:attribute name="rowspan"><xsl:value-of select="@number-rows-spanned" /></xsl:attribute></xsl:if>
              <xsl:apply-templates select="par" />
            </td>
          </xsl:for-each>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
