<!-- Templates shared by MenuDataParser.xsl and MenuDataParserTrial.xsl (they stand for
     $MainTemplate$ there). The settings that TransformStructure appends to the root are read from
     the last of each, as a supplied document gains a new set on every render. -->
<xsl:variable name="c" select="/*/IDCRC[last()]"/>
<xsl:variable name="p" select="/*/CSSClassesPrefix[last()]"/>

<!-- The top level: a wrapper (placed absolutely when Position is Absolute) and its table. -->
<xsl:template name="dmTop">
  <xsl:param name="note"/>
  <div id="{$c}">
    <xsl:if test="/*/Position[last()]='Absolute'">
      <xsl:attribute name="style">position:absolute;left:<xsl:value-of select="/*/Left[last()]"/>;top:<xsl:value-of select="/*/Top[last()]"/>;z-index:<xsl:value-of select="/*/zIndex[last()]"/></xsl:attribute>
    </xsl:if>
    <table class="{$p}dmMenu" cellspacing="0" cellpadding="0" border="0">
      <xsl:choose>
        <xsl:when test="/*/Orientation[last()]='Horizontal'">
          <tr><xsl:apply-templates select="/*/item|/*/separator"><xsl:with-param name="top" select="true()"/></xsl:apply-templates></tr>
        </xsl:when>
        <xsl:otherwise>
          <xsl:for-each select="/*/item|/*/separator">
            <tr><xsl:apply-templates select="."><xsl:with-param name="top" select="true()"/></xsl:apply-templates></tr>
          </xsl:for-each>
        </xsl:otherwise>
      </xsl:choose>
    </table>
    <xsl:if test="$note!=''"><div class="{$p}dmTrial"><xsl:value-of select="$note"/></div></xsl:if>
  </div>
</xsl:template>

<!-- A submenu box of the item pid, hidden until the client script opens it. -->
<xsl:template name="dmSub">
  <xsl:param name="pid"/>
  <xsl:param name="nodes"/>
  <xsl:param name="tab"/>
  <xsl:param name="td"/>
  <xsl:param name="subtab"/>
  <xsl:variable name="h" select="/*/SubMenusHeight[last()]"/>
  <div id="{$c}s_{$pid}" class="{$p}dmSubMenu" onmouseover="dm.ks('{$c}')" onmouseout="dm.os('{$c}')">
    <xsl:attribute name="style">position:absolute;visibility:hidden;left:0px;top:0px;z-index:<xsl:value-of select="/*/zIndex[last()] - 1"/>;<xsl:if test="$h &lt; 10000">max-height:<xsl:value-of select="$h"/>px;overflow-y:auto;</xsl:if><xsl:value-of select="$tab"/></xsl:attribute>
    <table cellspacing="0" cellpadding="0" border="0" style="{$subtab}">
      <xsl:for-each select="$nodes">
        <tr><xsl:apply-templates select="."><xsl:with-param name="td" select="$td"/></xsl:apply-templates></tr>
      </xsl:for-each>
    </table>
  </div>
</xsl:template>

<!-- An item: icon, text and arrow cells. An item with no title is drawn as its image. -->
<xsl:template match="item">
  <xsl:param name="top" select="false()"/>
  <xsl:param name="td"/>
  <td id="{$c}_{@id}" onmouseover="dm.ov(this,'{$c}',event)" onmouseout="dm.ou(this,'{$c}')" onclick="dm.ck(this,'{$c}')">
    <xsl:attribute name="class"><xsl:value-of select="$p"/><xsl:choose><xsl:when test="$top">dmItem</xsl:when><xsl:otherwise>dmSubItem</xsl:otherwise></xsl:choose></xsl:attribute>
    <xsl:if test="$td!=''"><xsl:attribute name="style"><xsl:value-of select="$td"/></xsl:attribute></xsl:if>
    <xsl:if test="@href"><xsl:attribute name="data-href"><xsl:call-template name="dmUrl"><xsl:with-param name="u" select="@href"/></xsl:call-template></xsl:attribute></xsl:if>
    <xsl:if test="@target"><xsl:attribute name="data-target"><xsl:value-of select="@target"/></xsl:attribute></xsl:if>
    <table cellspacing="0" cellpadding="0" border="0" width="100%" style="font:inherit;color:inherit"><tr>
      <xsl:if test="@image">
        <td class="{$p}dmIcon"><xsl:choose>
          <xsl:when test="@title"><xsl:call-template name="dmImg"><xsl:with-param name="w" select="@iconWidth"/><xsl:with-param name="h" select="@iconHeight"/></xsl:call-template></xsl:when>
          <xsl:otherwise><xsl:call-template name="dmImg"><xsl:with-param name="w" select="@imageWidth"/><xsl:with-param name="h" select="@imageHeight"/></xsl:call-template></xsl:otherwise>
        </xsl:choose></td>
      </xsl:if>
      <xsl:if test="@title"><td class="{$p}dmText" nowrap="nowrap" width="100%"><xsl:value-of select="@title" disable-output-escaping="yes"/></td></xsl:if>
      <xsl:if test="item or @arrow='yes'"><td class="{$p}dmArrow" align="right"><xsl:value-of select="/*/SubMenuArrow[last()]" disable-output-escaping="yes"/></td></xsl:if>
    </tr></table>
  </td>
</xsl:template>

<xsl:template match="separator">
  <td class="{$p}dmSeparator"><xsl:if test="@image"><xsl:call-template name="dmImg"><xsl:with-param name="w" select="@imageWidth"/><xsl:with-param name="h" select="@imageHeight"/></xsl:call-template></xsl:if></td>
</xsl:template>

<xsl:template name="dmImg">
  <xsl:param name="w"/>
  <xsl:param name="h"/>
  <img alt="" border="0">
    <xsl:attribute name="src"><xsl:call-template name="dmUrl"><xsl:with-param name="u" select="concat(/*/ImagesFolderURL[last()],@image)"/></xsl:call-template></xsl:attribute>
    <xsl:if test="$w"><xsl:attribute name="width"><xsl:value-of select="$w"/></xsl:attribute></xsl:if>
    <xsl:if test="$h"><xsl:attribute name="height"><xsl:value-of select="$h"/></xsl:attribute></xsl:if>
  </img>
</xsl:template>

<!-- "~" at the start of a URL is the application path. -->
<xsl:template name="dmUrl">
  <xsl:param name="u"/>
  <xsl:choose>
    <xsl:when test="starts-with($u,'~')"><xsl:value-of select="concat(/*/ApplicationPath[last()],substring($u,2))"/></xsl:when>
    <xsl:otherwise><xsl:value-of select="$u"/></xsl:otherwise>
  </xsl:choose>
</xsl:template>
