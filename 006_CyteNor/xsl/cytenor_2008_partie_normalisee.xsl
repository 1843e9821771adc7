<?xml version="1.0" encoding="utf-8"?>
<!-- Texte d'une section de la partie normalisée (root/date-redacteur, root/etat-civil-parties...),
     sans espace de noms : paragraphes, sauts de ligne et tableaux en HTML. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no" />

  <xsl:template match="/">
    <div class="partie-normalisee" style="font-family:Verdana;font-size:9pt">
      <xsl:apply-templates select="root/*/par" />
    </div>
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
