<?xml version="1.0" encoding="utf-8"?>
<!-- The trial transform: called once per level (ParentID 0 for the top level, which writes the
     trial note and the marker, else the id of the item whose submenu this is). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:output method="html" omit-xml-declaration="yes" indent="no"/>
$MainTemplate$
<xsl:template match="/">
  <xsl:choose>
    <xsl:when test="/*/ParentID='0'">
      <xsl:call-template name="dmTop"><xsl:with-param name="note">Trial version</xsl:with-param></xsl:call-template>
      <xsl:text>XXXXXXXXXXXXXXXXX</xsl:text>
    </xsl:when>
    <xsl:otherwise>
      <xsl:call-template name="dmSub">
        <xsl:with-param name="pid" select="/*/ParentID"/>
        <xsl:with-param name="nodes" select="/*/item|/*/separator"/>
        <xsl:with-param name="tab" select="/*/css_submenu_ParentSubTab"/>
        <xsl:with-param name="td" select="/*/css_submenu_ParentSubTd"/>
        <xsl:with-param name="subtab" select="/*/css_submenu_SubTab"/>
      </xsl:call-template>
    </xsl:otherwise>
  </xsl:choose>
</xsl:template>
</xsl:stylesheet>
